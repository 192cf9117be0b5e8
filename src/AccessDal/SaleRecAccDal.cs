/*
 * Reads and writes sale records and their line items in an Access database through OleDb, as the
 * ISaleRec implementation. getBh and getBhSaleRecDetail work out the next record number from the
 * newest stored row, the add methods insert rows, updateSaleRecState rewrites a record's state,
 * and the get methods return DataTables filtered by customer, date range, oper or ywy. Each method
 * builds its own connection from Common.cnAccess, and detail rows point to their sale through
 * SaleRecDetail.SaleRecBh equal to SaleRec.bh. Failures never propagate: writes return false,
 * reads return null and the number methods return "return_error".
 */
using System;
using System.Linq;
using QuateVex.inter;
using System.Data;
using System.Data.OleDb;
using QuateVex.common;

namespace QuateVex.AccessDal
{
    public class SaleRecAccDal : ISaleRec
    {
        /// <summary>
        /// Builds the next SaleRec number from the bh of the newest row, in the form "SaleRec-"
        /// plus a counter, starting at "SaleRec-1" when there is nothing to read.
        /// </summary>
        public string getBh()
        {
            try
            {
                BaseDal dal = new BaseDal();
                // Newest is judged by id, not by the largest number, so the next value always
                // follows whatever bh the highest-id row carries.
                DataSet ds = dal.getDataSetBySql("select top 1 bh from SaleRec order by id desc");
                // A null DataSet from BaseDal is treated the same as an empty table, so numbering
                // restarts at 1.
                if (ds == null)
                {
                    return "SaleRec-1";
                }
                else
                {
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        return "SaleRec-1";
                    }
                    string oldBh = ds.Tables[0].Rows[0][0].ToString();
                    string[] parts = oldBh.Split('-');
                    // Example: an old bh of "SaleRec-41" splits into "SaleRec" and "41", giving 41
                    // + 1 = 42 and "SaleRec-42". A bh with no '-' or a non-numeric counter throws
                    // here and ends in the catch.
                    return "SaleRec-" + Convert.ToString(Convert.ToInt64(parts[1]) + 1);
                }
               
            }
            catch (Exception)
            {
                // This sentinel is an ordinary string, so a caller must compare against it before
                // passing the result to addSaleRec as a bh.
                return "return_error";
            }
        }

        /// <summary>
        /// Same numbering scheme as getBh but over SaleRecDetail, so the detail counter runs
        /// independently of the SaleRec counter.
        /// </summary>
        public string getBhSaleRecDetail()
        {
            try
            {
                BaseDal dal = new BaseDal();
                DataSet ds = dal.getDataSetBySql("select top 1 bh from SaleRecDetail order by id desc");
                if (ds == null)
                {
                    return "SaleRecDetail-1";
                }
                else
                {
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        return "SaleRecDetail-1";
                    }
                    // Only the first column of the single returned row is read, which is bh
                    // because the query selects nothing else.
                    string oldBh = ds.Tables[0].Rows[0][0].ToString();
                    string[] parts = oldBh.Split('-');
                    // Only parts[1] is read, so a prefix that contained '-' itself would break the
                    // parse.
                    return "SaleRecDetail-" + Convert.ToString(Convert.ToInt64(parts[1]) + 1);
                }
                
            }
            catch (Exception)
            {
                // Same sentinel as getBh, returned for any exception including a failed parse.
                return "return_error";
            }
        }


        /// <summary>
        /// Inserts one SaleRec row from the given values; nothing here checks whether bh is already
        /// in use.
        /// </summary>
        public bool addSaleRec(string bh, string oper, string ywy, string CusBh, string CusName, string jsType, string jsKaBh, string gmdh, DateTime sdate, string jbr, string saler, decimal ckje, decimal yhje, decimal ysje, decimal ssje, string fph, string FpType, DateTime SkDate, string FkType, string sz, decimal sj, decimal syjf, decimal ydjf, string jfyt, string bxwx, DateTime zdate, string state, string state2, string shr, string des)
        {
            OleDbConnection cn = new OleDbConnection(Common.cnAccess);
            try
            {
                // OleDb binds these placeholders by position, not by name, so the parameters below
                // must be added in exactly the order of the values list; swapping two lines would
                // silently store values in the wrong columns.
                OleDbCommand cmd = new OleDbCommand("insert into SaleRec(bh,oper,ywy,CusBh,CusName,jsType,jsKaBh,gmdh,sdate,jbr,saler,ckje,yhje,ysje,ssje,fph,FpType,SkDate,FkType,sz,sj,syjf,ydjf,jfyt,bxwx,zdate,state,state2,shr,des) values(@bh,@oper,@ywy,@CusBh,@CusName,@jsType,@jsKaBh,@gmdh,@sdate,@jbr,@saler,@ckje,@yhje,@ysje,@ssje,@fph,@FpType,@SkDate,@FkType,@sz,@sj,@syjf,@ydjf,@jfyt,@bxwx,@zdate,@state,@state2,@shr,@des)", cn);
                cmd.Parameters.AddWithValue("@bh", bh);
                cmd.Parameters.AddWithValue("@oper", oper);
                cmd.Parameters.AddWithValue("@ywy", ywy);
                cmd.Parameters.AddWithValue("@CusBh", CusBh);
                cmd.Parameters.AddWithValue("@CusName", CusName);
                cmd.Parameters.AddWithValue("@jsType", jsType);
                cmd.Parameters.AddWithValue("@jsKaBh", jsKaBh);
                cmd.Parameters.AddWithValue("@gmdh", gmdh);
                // The three date parameters get OleDbType.Date set explicitly instead of the type
                // AddWithValue would infer from a DateTime, and each is added at its positional
                // slot.
                cmd.Parameters.Add("@sdate", OleDbType.Date);
                cmd.Parameters["@sdate"].Value=sdate;
                cmd.Parameters.AddWithValue("@jbr", jbr);
                cmd.Parameters.AddWithValue("@saler", saler);
                cmd.Parameters.AddWithValue("@ckje", ckje);
                cmd.Parameters.AddWithValue("@yhje", yhje);
                cmd.Parameters.AddWithValue("@ysje", ysje);
                cmd.Parameters.AddWithValue("@ssje", ssje);
                cmd.Parameters.AddWithValue("@fph", fph);
                cmd.Parameters.AddWithValue("@FpType", FpType);
                cmd.Parameters.Add("@SkDate", OleDbType.Date);
                cmd.Parameters["@SkDate"].Value = SkDate;
                cmd.Parameters.AddWithValue("@FkType", FkType);
                cmd.Parameters.AddWithValue("@sz", sz);
                cmd.Parameters.AddWithValue("@sj", sj);
                cmd.Parameters.AddWithValue("@syjf", syjf);
                cmd.Parameters.AddWithValue("@ydjf", ydjf);
                cmd.Parameters.AddWithValue("@jfyt", jfyt);
                cmd.Parameters.AddWithValue("@bxwx", bxwx);
                cmd.Parameters.Add("@zdate", OleDbType.Date);
                cmd.Parameters["@zdate"].Value= zdate;
                cmd.Parameters.AddWithValue("@state", state);
                cmd.Parameters.AddWithValue("@state2", state2);
                cmd.Parameters.AddWithValue("@shr", shr);
                cmd.Parameters.AddWithValue("@des", des);
                
                // The connection is opened only after every parameter is bound, and closed before
                // returning on success.
                cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();
                return true;
            }
            catch (Exception)
            {
                // Close is also needed here because the failure may come after Open; closing a
                // connection that was never opened does nothing.
                cn.Close();
                return false;
            }
        }

        /// <summary>
        /// Inserts one line item; its SaleRecBh must equal the parent's SaleRec.bh for
        /// getSaleRecDetailBySaleRecBh to find it.
        /// </summary>
        public bool addSaleRecDetail(string bh, string SaleRecBh, string ItemBh, string ItemBm, string ItemName, string SaleType, string unit, decimal num, decimal price, decimal price2, decimal je, string oper, string des)
        {
            OleDbConnection cn = new OleDbConnection(Common.cnAccess);
            try
            {
                // Parameter order must follow the values list, for the same positional binding as
                // in addSaleRec.
                OleDbCommand cmd=new OleDbCommand("insert into SaleRecDetail(bh,SaleRecBh,ItemBh,ItemBm,ItemName,SaleType,unit,num,price,price2,je,oper,des) values(@bh,@SaleRecBh,@ItemBh,@ItemBm,@ItemName,@SaleType,@unit,@num,@price,@price2,@je,@oper,@des)",cn);
                cmd.Parameters.AddWithValue("@bh", bh);
                cmd.Parameters.AddWithValue("@SaleRecBh", SaleRecBh);
                cmd.Parameters.AddWithValue("@ItemBh", ItemBh);
                cmd.Parameters.AddWithValue("@ItemBm", ItemBm);
                cmd.Parameters.AddWithValue("@ItemName", ItemName);
                cmd.Parameters.AddWithValue("@SaleType", SaleType);
                cmd.Parameters.AddWithValue("@unit", unit);
                cmd.Parameters.AddWithValue("@num", num);
                cmd.Parameters.AddWithValue("@price", price);
                cmd.Parameters.AddWithValue("@price2", price2);
                cmd.Parameters.AddWithValue("@je", je);
                cmd.Parameters.AddWithValue("@oper", oper);
                cmd.Parameters.AddWithValue("@des", des);
                cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();
                return true;
            }
            catch (Exception)
            {
                cn.Close();
                return false;
            }
        }
        /// <summary>
        /// Sets state and shr on every row whose bh matches. The affected-row count is ignored, so
        /// true is also returned when no row matched.
        /// </summary>
        public bool updateSaleRecState(string state,string shr,string bh)
        {
            OleDbConnection cn = new OleDbConnection(Common.cnAccess);
            try
            {
                OleDbCommand cmd = new OleDbCommand("update SaleRec set state =@state,shr=@shr where bh=@bh", cn);
                cmd.Parameters.AddWithValue("@state", state);
                cmd.Parameters.AddWithValue("@shr", shr);
                cmd.Parameters.AddWithValue("@bh", bh);
                cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();
                return true;
            }
            catch 
            {
                // The bare catch takes any exception, so a failure at Open or at execution both
                // yield false.
                cn.Close();
                return false;
            }
        }
        /// <summary>
        /// The newest five sales of one customer.
        /// </summary>
        public DataTable getSaleRecByCusBh(string cusBh)
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(Common.cnAccess);
                // Ordering by id descending before TOP 5 is what makes the five rows the newest
                // ones.
                OleDbCommand cmd = new OleDbCommand("select top 5 * from SaleRec where CusBh =@CusBh order by id desc", cn);
                cmd.Parameters.AddWithValue("@CusBh", cusBh);
                DataTable dt = new DataTable();
                // Fill opens the closed connection itself and closes it again, which is why the
                // read methods never call Open.
                OleDbDataAdapter odda = new OleDbDataAdapter(cmd);
                odda.Fill(dt);
                return dt;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Both ends of the range are inclusive. If ed is a bare date (midnight),
        /// sales later that same day are left out, so pass the end of the day to include it.
        /// </summary>
        public DataTable getSaleRecByDate(DateTime bd,DateTime ed)
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(Common.cnAccess);
                // Filters on sdate; the top-20 searches further down filter on zdate instead, so
                // the two kinds of lookup can disagree for the same range.
                OleDbCommand cmd = new OleDbCommand("select  * from SaleRec where sdate >=@bd and sdate <=@ed", cn);
                cmd.Parameters.Add("@bd", OleDbType.Date);
                cmd.Parameters["@bd"].Value = bd;
                cmd.Parameters.Add("@ed", OleDbType.Date);
                cmd.Parameters["@ed"].Value = ed;
                DataTable dt = new DataTable();
                OleDbDataAdapter odda = new OleDbDataAdapter(cmd);
                odda.Fill(dt);
                return dt;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Customer plus inclusive sdate range, with no row limit and no ordering; an empty table
        /// means no match, null means failure.
        /// </summary>
        public DataTable getSaleRecByCusBhAndDate(string cusBh,DateTime bd,DateTime ed)
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(Common.cnAccess);
                OleDbCommand cmd = new OleDbCommand("select  * from SaleRec where CusBh=@CusBh and sdate >=@bd and sdate <=@ed", cn);
                cmd.Parameters.AddWithValue("@CusBh", cusBh);
                cmd.Parameters.Add("@bd", OleDbType.Date);
                cmd.Parameters["@bd"].Value = bd;
                cmd.Parameters.Add("@ed", OleDbType.Date);
                cmd.Parameters["@ed"].Value = ed;
                DataTable dt = new DataTable();
                OleDbDataAdapter odda = new OleDbDataAdapter(cmd);
                odda.Fill(dt);
                return dt;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public DataTable getSaleRecByCusBhAndDate2(string cusBh, DateTime bd, DateTime ed)
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(Common.cnAccess);
                // Keeps only rows with an unpaid balance and returns that balance under the name
                // ysje. Example: ysje 500 and ssje 200 give a ysje column of 300. A row with ssje
                // equal to ysje is left out.
                OleDbCommand cmd = new OleDbCommand("select  bh,sdate,jbr,ckje,ysje-ssje as ysje from SaleRec where CusBh=@CusBh and sdate >=@bd and sdate <=@ed and ssje < ysje", cn);
                cmd.Parameters.AddWithValue("@CusBh", cusBh);
                cmd.Parameters.Add("@bd", OleDbType.Date);
                cmd.Parameters["@bd"].Value = bd;
                cmd.Parameters.Add("@ed", OleDbType.Date);
                cmd.Parameters["@ed"].Value = ed;
                DataTable dt = new DataTable();
                OleDbDataAdapter odda = new OleDbDataAdapter(cmd);
                odda.Fill(dt);
                return dt;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Like getSaleRecByCusBh, but only for sales with an unpaid balance: the newest five.
        /// </summary>
        public DataTable getSaleRecByCusBh2(string cusBh)
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(Common.cnAccess);
                // ysje>ssje is the same unpaid test as in getSaleRecByCusBhAndDate2, so fully paid
                // and overpaid sales are excluded.
                OleDbCommand cmd = new OleDbCommand("select top 5 * from SaleRec where CusBh =@CusBh and ysje>ssje order by id desc", cn);
                cmd.Parameters.AddWithValue("@CusBh", cusBh);
                DataTable dt = new DataTable();
                OleDbDataAdapter odda = new OleDbDataAdapter(cmd);
                odda.Fill(dt);
                return dt;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Searches by zdate range, by customer name substring and by the state literal in the
        /// query. The inner join drops sales whose CusBh has no Customer row and adds the
        /// customer's Name as cus.
        /// </summary>
        public DataTable getSaleRecByDateCus(DateTime bd, DateTime ed,string cus)
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(Common.cnAccess);
                // The name pattern is built as '%' + value + '%', so an empty cus matches every
                // customer with a name. TOP 20 has no ORDER BY, so which 20 rows come back when
                // more match is left to the engine.
                OleDbCommand cmd = new OleDbCommand("select top 20 a.*,b.Name as cus from [SaleRec] a inner join Customer b on a.CusBh=b.bh where  a.zdate >= @bd and  a.zdate <=@ed and b.Name like '%'+@name+'%' and a.state='已审核'", cn);
                cmd.Parameters.Add("@bd", OleDbType.Date);
                cmd.Parameters["@bd"].Value = bd;
                cmd.Parameters.Add("@ed", OleDbType.Date);
                cmd.Parameters["@ed"].Value = ed;
                // Added after both dates because @name comes last in the SQL, as positional
                // binding requires.
                cmd.Parameters.AddWithValue("@name", cus);
                DataTable dt = new DataTable();
                OleDbDataAdapter odda = new OleDbDataAdapter(cmd);
                odda.Fill(dt);
                return dt;
            }
            catch (Exception)
            {
                return null;
            }

        }
        /// <summary>
        /// Same shape as getSaleRecByDateCus, but the substring is matched against SaleRec's own
        /// oper column. The join still removes sales without a matching customer.
        /// </summary>
        public DataTable getSaleRecByDateOper(DateTime bd, DateTime ed, string oper)
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(Common.cnAccess);
                OleDbCommand cmd = new OleDbCommand("select  top 20 a.*,b.Name as cus from SaleRec a inner join Customer b on a.CusBh= b.bh where a.zdate>=@bd and a.zdate<=@ed and a.oper like '%'+@oper+'%' and a.state='已审核'", cn);
                cmd.Parameters.Add("@bd", OleDbType.Date);
                cmd.Parameters["@bd"].Value = bd;
                cmd.Parameters.Add("@ed", OleDbType.Date);
                cmd.Parameters["@ed"].Value = ed;
                cmd.Parameters.AddWithValue("@oper", oper);
                DataTable dt = new DataTable();
                OleDbDataAdapter odda = new OleDbDataAdapter(cmd);
                odda.Fill(dt);
                return dt;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Same shape again, with the substring matched against SaleRec.ywy.
        /// </summary>
        public DataTable getSaleRecByDateYwy(DateTime bd, DateTime ed, string ywy)
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(Common.cnAccess);
                OleDbCommand cmd = new OleDbCommand("select  top 20 a.*,b.Name as cus from SaleRec a inner join Customer b on a.CusBh= b.bh where a.zdate>=@bd and a.zdate<=@ed and a.ywy like '%'+@ywy+'%' and a.state='已审核'", cn);
                cmd.Parameters.Add("@bd", OleDbType.Date);
                cmd.Parameters["@bd"].Value = bd;
                cmd.Parameters.Add("@ed", OleDbType.Date);
                cmd.Parameters["@ed"].Value = ed;
                cmd.Parameters.AddWithValue("@ywy", ywy);
                DataTable dt = new DataTable();
                OleDbDataAdapter odda = new OleDbDataAdapter(cmd);
                odda.Fill(dt);
                return dt;
            }
            catch (Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Returns every line item whose SaleRecBh equals the given sale number, in no set order;
        /// an empty table means the sale has no stored details.
        /// </summary>
        public DataTable getSaleRecDetailBySaleRecBh(string SaleRecBh)
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(Common.cnAccess);
                OleDbCommand cmd = new OleDbCommand("select * from SaleRecDetail where SaleRecBh=@SaleRecBh", cn);
                cmd.Parameters.AddWithValue("@SaleRecBh", SaleRecBh);
                DataTable dt = new DataTable();
                OleDbDataAdapter odda = new OleDbDataAdapter(cmd);
                odda.Fill(dt);
                return dt;
            }
            catch (Exception)
            {
                return null;
            }

        }
        /// <summary>
        /// Identical to getSaleRecByDateCus except for the state literal, so the two methods split
        /// the same search by state.
        /// </summary>
        public DataTable getSaleRecByDateCus2(DateTime bd, DateTime ed, string cus)
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(Common.cnAccess);
                OleDbCommand cmd = new OleDbCommand("select top 20 a.*,b.Name as cus from [SaleRec] a inner join Customer b on a.CusBh=b.bh where  a.zdate >= @bd and  a.zdate <=@ed and b.Name like '%'+@name+'%' and a.state='未审核'", cn);
                cmd.Parameters.Add("@bd", OleDbType.Date);
                cmd.Parameters["@bd"].Value = bd;
                cmd.Parameters.Add("@ed", OleDbType.Date);
                cmd.Parameters["@ed"].Value = ed;
                cmd.Parameters.AddWithValue("@name", cus);
                DataTable dt = new DataTable();
                OleDbDataAdapter odda = new OleDbDataAdapter(cmd);
                odda.Fill(dt);
                return dt;
            }
            catch (Exception)
            {
                return null;
            }

        }
        /// <summary>
        /// Counterpart of getSaleRecByDateOper with the other state literal; the parameter order
        /// bd, ed, oper is unchanged.
        /// </summary>
        public DataTable getSaleRecByDateOper2(DateTime bd, DateTime ed, string oper)
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(Common.cnAccess);
                OleDbCommand cmd = new OleDbCommand("select  top 20 a.*,b.Name as cus from SaleRec a inner join Customer b on a.CusBh= b.bh where a.zdate>=@bd and a.zdate<=@ed and a.oper like '%'+@oper+'%' and a.state='未审核'", cn);
                cmd.Parameters.Add("@bd", OleDbType.Date);
                cmd.Parameters["@bd"].Value = bd;
                cmd.Parameters.Add("@ed", OleDbType.Date);
                cmd.Parameters["@ed"].Value = ed;
                cmd.Parameters.AddWithValue("@oper", oper);
                DataTable dt = new DataTable();
                OleDbDataAdapter odda = new OleDbDataAdapter(cmd);
                odda.Fill(dt);
                return dt;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Counterpart of getSaleRecByDateYwy with the other state literal, otherwise the same
        /// query and binding order.
        /// </summary>
        public DataTable getSaleRecByDateYwy2(DateTime bd, DateTime ed, string ywy)
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(Common.cnAccess);
                OleDbCommand cmd = new OleDbCommand("select  top 20 a.*,b.Name as cus from SaleRec a inner join Customer b on a.CusBh= b.bh where a.zdate>=@bd and a.zdate<=@ed and a.ywy like '%'+@ywy+'%' and a.state='未审核'", cn);
                cmd.Parameters.Add("@bd", OleDbType.Date);
                cmd.Parameters["@bd"].Value = bd;
                cmd.Parameters.Add("@ed", OleDbType.Date);
                cmd.Parameters["@ed"].Value = ed;
                cmd.Parameters.AddWithValue("@ywy", ywy);
                DataTable dt = new DataTable();
                OleDbDataAdapter odda = new OleDbDataAdapter(cmd);
                odda.Fill(dt);
                return dt;
            }
            catch (Exception)
            {
                return null;
            }

        }
    }
}
