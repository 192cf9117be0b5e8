/*
 * Reads and writes sales order headers in the Access table SaleDingHuo and their line items in
 * SaleDingHuoDetail through OleDb, implementing ISaleDingHuo. A header's bh is stored in each
 * line's SaleDingHuoBh column, which is how getSaleDingHuoDetailBySaleDingHuoBh finds a header's
 * lines. Each method opens its own connection from Common.cnAccess and shares no state with the
 * others. Failure comes back as a return value rather than an exception: false for writes, null
 * for reads and "return_error" for numbering. The state column is written on insert and changed by
 * updateSaleDingHuoState, and it splits the joined searches into two sets that differ only in the
 * state literal.
 */
using System;
using System.Linq;
using QuateVex.inter;
using System.Data;
using System.Data.OleDb;
using QuateVex.common;
namespace QuateVex.AccessDal
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of calls; every method builds and
    /// discards its own connection, command and adapter.
    /// </summary>
    public class SaleDingHuoAccDal:ISaleDingHuo
    {
        
        /// <summary>
        /// Derives the next header number from the bh of the row with the highest id, not from the
        /// highest number. Example: if the latest bh is "SaleDingHuo-41", splitting on '-' gives
        /// "SaleDingHuo" and "41", and 41 + 1 yields "SaleDingHuo-42".
        /// </summary>
        public string getNewBh()
        {
            try
            {
                BaseDal dal = new BaseDal();
                // Ordering by id descending and taking top 1 picks the most recently inserted row.
                DataSet ds = dal.getDataSetBySql("select top 1 bh from SaleDingHuo order by id desc");
                // A null DataSet from the helper is handled like an empty table, so numbering
                // starts again at 1.
                if (ds == null)
                {
                    return "SaleDingHuo-1";
                }
                else
                {
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        return "SaleDingHuo-1";
                    }
                    string oldBh = ds.Tables[0].Rows[0][0].ToString();
                    // Only the piece after the first '-' is read. A bh with no dash makes s[1]
                    // throw, and a non-numeric piece makes ToInt64 throw; both cases end in the
                    // catch.
                    string[] s = oldBh.Split('-');
                    return "SaleDingHuo-" + Convert.ToString(Convert.ToInt64(s[1]) + 1);

                }
            }
            catch (Exception ex)
            {
                // Every failure gives this sentinel string instead of a number, so a caller must
                // compare against it before using the result as a bh.
                return "return_error";
            }                        
        }

        
        /// <summary>
        /// Uses the same scheme as getNewBh on SaleDingHuoDetail with its own prefix. For example,
        /// a last bh of "SaleDingHuoDetail-7" yields "SaleDingHuoDetail-8", and an empty table
        /// yields "SaleDingHuoDetail-1".
        /// </summary>
        public string getNewBhSaleDingHuoDetail()
        {
            try
            {
                BaseDal dal = new BaseDal();
                DataSet ds = dal.getDataSetBySql("select top 1 bh from SaleDingHuoDetail order by id desc");
                if (ds == null)
                {
                    return "SaleDingHuoDetail-1";
                }
                else
                {
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        return "SaleDingHuoDetail-1";
                    }
                    string oldBh = ds.Tables[0].Rows[0][0].ToString();
                    string[] s = oldBh.Split('-');
                    return "SaleDingHuoDetail-" + Convert.ToString(Convert.ToInt64(s[1]) + 1);

                }
            }
            catch (Exception ex)
            {
                return "return_error";
            }             
        }

        /// <summary>
        /// Inserts one order header with all nineteen columns. Returns true once ExecuteNonQuery
        /// completes and false on any exception.
        /// </summary>
        public bool addSaleDingHuo(string bh, DateTime zdate, string oper, string ywy, string cusbh, string js, string hy,
            string fptype, string ht, string bj, DateTime xq, DateTime yj, DateTime yxq, string addr, decimal dje, string bz, string state, string shr, string des)
        {
            OleDbConnection conn = new OleDbConnection(Common.cnAccess);
            try
            {
                // OleDb binds parameters by position, not by name, so the Add calls below must
                // stay in the same order as the placeholders in the values list.
                OleDbCommand cmd = new OleDbCommand("insert into SaleDingHuo(bh,zdate,oper,ywy,cusbh,js,hy,fptype,ht,bj,xq,yj,yxq,addr,dje,bz,state,shr,des) values(@bh,@zdate,@oper,@ywy,@cusbh,@js,@hy,@fptype,@ht,@bj,@xq,@yj,@yxq,@addr,@dje,@bz,@state,@shr,@des)", conn);
                cmd.Parameters.AddWithValue("@bh", bh);
                // Date columns get an explicit OleDbType.Date here, because AddWithValue would
                // type a DateTime as DBTimeStamp.
                cmd.Parameters.Add("@zdate", OleDbType.Date);
                cmd.Parameters["@zdate"].Value = zdate;
                cmd.Parameters.AddWithValue("@oper", oper);
                cmd.Parameters.AddWithValue("@ywy", ywy);
                cmd.Parameters.AddWithValue("@cusbh", cusbh);
                cmd.Parameters.AddWithValue("@js", js);
                cmd.Parameters.AddWithValue("@hy", hy);
                cmd.Parameters.AddWithValue("@fptype", fptype);
                cmd.Parameters.AddWithValue("@ht", ht);
                cmd.Parameters.AddWithValue("@bj", bj);
                cmd.Parameters.Add("@xq", OleDbType.Date);
                cmd.Parameters["@xq"].Value = xq;
                cmd.Parameters.Add("@yj", OleDbType.Date);
                cmd.Parameters["@yj"].Value = yj;
                cmd.Parameters.Add("@yxq", OleDbType.Date);
                cmd.Parameters["@yxq"].Value = yxq;
                cmd.Parameters.AddWithValue("@addr", addr);
                cmd.Parameters.AddWithValue("@dje", dje);
                cmd.Parameters.AddWithValue("@bz", bz);
                cmd.Parameters.AddWithValue("@state", state);
                cmd.Parameters.AddWithValue("@shr", shr);
                cmd.Parameters.AddWithValue("@des", des);
                conn.Open();
                // The affected row count is not checked; only an exception counts as failure.
                cmd.ExecuteNonQuery();
                conn.Close();
                return true;
            }
            catch (Exception ex)
            {
                // This line is also reached when Open itself failed, and closing a connection that
                // never opened does nothing.
                conn.Close();
                return false;
            }
        }

        /// <summary>
        /// Inserts one order line whose SaleDingHuoBh carries the header's bh. The amounts num,
        /// price, je, dc, shv and she are stored as given; none of them is computed or
        /// cross-checked here.
        /// </summary>
        public bool addSaleDingHuoDetail(string bh, string SaleDingHuoBh, string ItemBh, string ItemName, string gg, string unit, decimal num, decimal price, decimal je, decimal dc,
            decimal shv,decimal she,string des)
        {
            OleDbConnection conn = new OleDbConnection(Common.cnAccess);
            try
            {
                // Thirteen placeholders are bound positionally, so the Add calls must keep this
                // column order.
                OleDbCommand cmd = new OleDbCommand("insert into SaleDingHuoDetail(bh,SaleDingHuoBh,ItemBh,ItemName,gg,unit,num,price,je,dc,shv,she,des) values(@bh,@SaleDingHuoBh,@ItemBh,@ItemName,@gg,@unit,@num,@price,@je,@dc,@shv,@she,@des)", conn);
                cmd.Parameters.AddWithValue("@bh", bh);
                cmd.Parameters.AddWithValue("@SaleDingHuoBh", SaleDingHuoBh);
                cmd.Parameters.AddWithValue("@ItemBh", ItemBh);
                cmd.Parameters.AddWithValue("@ItemName", ItemName);
                cmd.Parameters.AddWithValue("@gg", gg);
                cmd.Parameters.AddWithValue("@unit", unit);
                cmd.Parameters.AddWithValue("@num", num);
                cmd.Parameters.AddWithValue("@price", price);
                cmd.Parameters.AddWithValue("@je", je);
                cmd.Parameters.AddWithValue("@dc", dc);
                cmd.Parameters.AddWithValue("@shv", shv);
                cmd.Parameters.AddWithValue("@she", she);
                cmd.Parameters.AddWithValue("@des", des);
                conn.Open();
                cmd.ExecuteNonQuery();
                conn.Close();
                return true;
            }
            catch (Exception ex)
            {
                conn.Close();
                return false;
            }
        }

        /// <summary>
        /// Sets state and shr on the header with a matching bh. A bh that matches no row still
        /// returns true, because the row count is not checked.
        /// </summary>
        public bool updateSaleDingHuoState(string state, string shr, string bh)
        {
            OleDbConnection conn = new OleDbConnection(Common.cnAccess);
            try
            {
                // Parameters are added as state, shr, then bh to follow the placeholder order,
                // since bh appears last, in the where clause.
                OleDbCommand cmd = new OleDbCommand("update SaleDingHuo set state=@state,shr=@shr where bh=@bh", conn);
                cmd.Parameters.AddWithValue("@state", state);
                cmd.Parameters.AddWithValue("@shr", shr);
                cmd.Parameters.AddWithValue("@bh", bh);
                conn.Open();
                cmd.ExecuteNonQuery();
                conn.Close();
                return true;
            }
            catch (Exception ex)
            {
                conn.Close();
                return false;
            }
        }

        /// <summary>
        /// Returns every header column for rows whose zdate lies between bd and ed inclusive. Time
        /// parts count: if ed is a day at 00:00, a row stamped 15:00 that same day falls outside
        /// the range. A null result means an error, and callers must tell it apart from an empty
        /// table.
        /// </summary>
        public DataTable getSaleDingHuoByDate(DateTime bd, DateTime ed)
        {
            try
            {
                OleDbConnection conn = new OleDbConnection(Common.cnAccess);
                OleDbCommand cmd = new OleDbCommand("select * from SaleDingHuo where zdate>=@bd and zdate<=@ed", conn);
                cmd.Parameters.Add("@bd", OleDbType.Date);
                cmd.Parameters["@bd"].Value = bd;
                cmd.Parameters.Add("@ed", OleDbType.Date);
                cmd.Parameters["@ed"].Value = ed;
                DataTable dt = new DataTable();
                // Fill opens and closes the connection itself, which is why the read methods never
                // call Open or Close.
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Fetches the lines of one header by exact match on SaleDingHuoBh. An unknown header
        /// number yields an empty table, not null.
        /// </summary>
        public DataTable getSaleDingHuoDetailBySaleDingHuoBh(string SaleDingHuoBh)
        {
            try
            {
                OleDbConnection conn = new OleDbConnection(Common.cnAccess);
                OleDbCommand cmd = new OleDbCommand("select * from SaleDingHuoDetail where SaleDingHuoBh=@SaleDingHuoBh", conn);
                cmd.Parameters.AddWithValue("@SaleDingHuoBh", SaleDingHuoBh);
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }


        /// <summary>
        /// Searches headers in the date range that are joined to Customer, matching the customer
        /// name as a substring and keeping only rows in the first of the two state literals.
        /// </summary>
        public DataTable getSaleDingHuoByDateCus(DateTime bd, DateTime ed, string cus)
        {
            try
            {
                OleDbConnection conn = new OleDbConnection(Common.cnAccess);
                // The inner join drops orders whose cusbh has no Customer row. Results are capped
                // at 20 rows, and columns are renamed, for example fptype comes back as fp and
                // Customer.Name as cus. An empty cus turns the pattern into '%%', which matches
                // every non-null name.
                OleDbCommand cmd = new OleDbCommand("select top 20 a.bh as bh,a.oper as  oper,a.zdate as  zdate,b.Name as  cus,a.ywy  as ywy,a.js as  js,a.fptype as  fp,a.hy as  hy,a.ht as  ht,a.bj as bj,a.xq as  xq,a.yj as  yj,a.yxq as yxq,a.addr as  addr,a.dje as  dje,a.bz as  bz,a.des as  des from SaleDingHuo a inner join Customer b on a.cusbh= b.bh where a.zdate>=@bd and a.zdate<=@ed and b.Name like '%'+@name+'%' and a.state='已审核'", conn);
                cmd.Parameters.Add("@bd", OleDbType.Date);
                cmd.Parameters["@bd"].Value = bd;
                cmd.Parameters.Add("@ed", OleDbType.Date);
                cmd.Parameters["@ed"].Value = ed;
                // @name is bound third, which matches its position after @bd and @ed in the where
                // clause.
                cmd.Parameters.AddWithValue("@name", cus);
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Same as getSaleDingHuoByDateCus, except the substring filter applies to the header's
        /// oper column instead of the customer name.
        /// </summary>
        public DataTable getSaleDingHuoByDateOper(DateTime bd, DateTime ed, string oper)
        {
            try
            {
                OleDbConnection conn = new OleDbConnection(Common.cnAccess);
                OleDbCommand cmd = new OleDbCommand("select  top 20 a.bh as  bh,a.oper as  oper,a.zdate as  zdate,b.Name as  cus,a.ywy as  ywy,a.js as  js,a.fptype as  fp,a.hy as  hy,a.ht as  ht,a.bj as bj,a.xq as  xq,a.yj  as yj,a.yxq as yxq,a.addr as  addr,a.dje as  dje,a.bz as  bz,a.des as  des from SaleDingHuo a inner join Customer b on a.cusbh= b.bh where a.zdate>=@bd and a.zdate<=@ed and a.oper like '%'+@oper+'%' and a.state='已审核'", conn);
                cmd.Parameters.Add("@bd", OleDbType.Date);
                cmd.Parameters["@bd"].Value = bd;
                cmd.Parameters.Add("@ed", OleDbType.Date);
                cmd.Parameters["@ed"].Value = ed;
                cmd.Parameters.AddWithValue("@oper", oper);
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Same query shape and 20-row cap, with the substring filter on the header's ywy column.
        /// </summary>
        public DataTable getSaleDingHuoByDateYwy(DateTime bd, DateTime ed, string ywy)
        {
            try
            {
                OleDbConnection conn = new OleDbConnection(Common.cnAccess);
                OleDbCommand cmd = new OleDbCommand("select  top 20 a.bh as  bh,a.oper as  oper,a.zdate as  zdate,b.Name as  cus,a.ywy as  ywy,a.js as  js,a.fptype as  fp,a.hy as  hy,a.ht  as ht,a.bj as bj,a.xq as  xq,a.yj  as  yj,a.yxq as yxq,a.addr as  addr,a.dje  as dje,a.bz as  bz,a.des as  des from SaleDingHuo a inner join Customer b on a.cusbh= b.bh where a.zdate>=@bd and a.zdate<=@ed and a.ywy like '%'+@ywy+'%' and a.state='已审核'", conn);
                cmd.Parameters.Add("@bd", OleDbType.Date);
                cmd.Parameters["@bd"].Value = bd;
                cmd.Parameters.Add("@ed", OleDbType.Date);
                cmd.Parameters["@ed"].Value = ed;
                cmd.Parameters.AddWithValue("@ywy", ywy);
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Differs from getSaleDingHuoByDateCus only in the state literal, so together the two
        /// methods split matching orders by state.
        /// </summary>
        public DataTable getSaleDingHuoByDateCus2(DateTime bd, DateTime ed, string cus)
        {
            try
            {
                OleDbConnection conn = new OleDbConnection(Common.cnAccess);
                OleDbCommand cmd = new OleDbCommand("select top 20 a.bh as bh,a.oper as  oper,a.zdate as  zdate,b.Name as  cus,a.ywy  as ywy,a.js as  js,a.fptype as  fp,a.hy as  hy,a.ht as  ht,a.bj as bj,a.xq as  xq,a.yj as  yj,a.yxq as yxq,a.addr as  addr,a.dje as  dje,a.bz as  bz,a.des as  des from SaleDingHuo a inner join Customer b on a.cusbh= b.bh where a.zdate>=@bd and a.zdate<=@ed and b.Name like '%'+@name+'%' and a.state='未审核'", conn);
                cmd.Parameters.Add("@bd", OleDbType.Date);
                cmd.Parameters["@bd"].Value = bd;
                cmd.Parameters.Add("@ed", OleDbType.Date);
                cmd.Parameters["@ed"].Value = ed;
                cmd.Parameters.AddWithValue("@name", cus);
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Counterpart of getSaleDingHuoByDateOper that filters on the other state literal.
        /// </summary>
        public DataTable getSaleDingHuoByDateOper2(DateTime bd, DateTime ed, string oper)
        {
            try
            {
                OleDbConnection conn = new OleDbConnection(Common.cnAccess);
                OleDbCommand cmd = new OleDbCommand("select  top 20 a.bh as  bh,a.oper as  oper,a.zdate as  zdate,b.Name as  cus,a.ywy as  ywy,a.js as  js,a.fptype as  fp,a.hy as  hy,a.ht as  ht,a.bj as bj,a.xq as  xq,a.yj  as yj,a.yxq as yxq,a.addr as  addr,a.dje as  dje,a.bz as  bz,a.des as  des from SaleDingHuo a inner join Customer b on a.cusbh= b.bh where a.zdate>=@bd and a.zdate<=@ed and a.oper like '%'+@oper+'%' and a.state='未审核'", conn);
                cmd.Parameters.Add("@bd", OleDbType.Date);
                cmd.Parameters["@bd"].Value = bd;
                cmd.Parameters.Add("@ed", OleDbType.Date);
                cmd.Parameters["@ed"].Value = ed;
                cmd.Parameters.AddWithValue("@oper", oper);
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Counterpart of getSaleDingHuoByDateYwy that filters on the other state literal.
        /// </summary>
        public DataTable getSaleDingHuoByDateYwy2(DateTime bd, DateTime ed, string ywy)
        {
            try
            {
                OleDbConnection conn = new OleDbConnection(Common.cnAccess);
                OleDbCommand cmd = new OleDbCommand("select  top 20 a.bh as  bh,a.oper as  oper,a.zdate as  zdate,b.Name as  cus,a.ywy as  ywy,a.js as  js,a.fptype as  fp,a.hy as  hy,a.ht  as ht,a.bj as bj,a.xq as  xq,a.yj  as  yj,a.yxq as yxq,a.addr as  addr,a.dje  as dje,a.bz as  bz,a.des as  des from SaleDingHuo a inner join Customer b on a.cusbh= b.bh where a.zdate>=@bd and a.zdate<=@ed and a.ywy like '%'+@ywy+'%' and a.state='未审核'", conn);
                cmd.Parameters.Add("@bd", OleDbType.Date);
                cmd.Parameters["@bd"].Value = bd;
                cmd.Parameters.Add("@ed", OleDbType.Date);
                cmd.Parameters["@ed"].Value = ed;
                cmd.Parameters.AddWithValue("@ywy", ywy);
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        
    }
}
