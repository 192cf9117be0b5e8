/*
 * Records payment vouchers in an Access database through OLE DB: one header row in FuKuanRec and
 * its detail lines in FuKuanDetail, linked by detail FkBh equal to header bh. Callers get numbers
 * from getNewBh and getNewBhFuKuanDetail, save the header with addFuKuanRec and each line with
 * addFuKuanDetail. Later they change the state with updateFuKuanState, list headers by date range
 * with an optional partial match, or remove a voucher together with its lines. Each method opens
 * its own connection from Common.cnAccess and catches every exception. Writes report false,
 * queries return null and number generators return "return_error".
 */
using System;
using System.Data.OleDb;
using QuateVex.inter;
using QuateVex.common;
using System.Data;

namespace QuateVex.AccessDal
{
    public class FuKuanAccDal : IFuKuanRec
    {

        /// <summary>
        /// Inserts one voucher header with its date, amounts and initial state. It returns true
        /// after the insert and false if any exception occurs.
        /// </summary>
        public bool addFuKuanRec(string bh, DateTime zdate, string oper, string ztype, string danwei, string bank, string acc, decimal yf, decimal yc, decimal mf, string FpType, string FpHao, string JsType, string JsAcc, string ZpHao, string PzHao, string state, string shr,string des)
        {
            OleDbConnection Conn = new OleDbConnection(Common.cnAccess);
            try
            {
                // The provider binds by position, so the Add calls below follow the column order
                // of this VALUES list. Inserting a parameter out of order would put its value into
                // a neighbouring column.
                OleDbCommand Cmd = new OleDbCommand("insert into FuKuanRec(bh,zdate,oper,ztype,danwei,bank,acc,yf,yc,mf,FpType,FpHao,JsType,JsAcc,ZpHao,PzHao,state,shr,des) values(@bh,@zdate,@oper,@ztype,@danwei,@bank,@acc,@yf,@yc,@mf,@FpType,@FpHao,@JsType,@JsAcc,@ZpHao,@PzHao,@state,@shr,@des)", Conn);
                Cmd.Parameters.AddWithValue("@bh", bh);
                // The voucher date gets an explicit OleDbType.Date instead of the type
                // AddWithValue would infer from a DateTime.
                Cmd.Parameters.Add("@zdate",OleDbType.Date);
                Cmd.Parameters["@zdate"].Value=zdate;
                Cmd.Parameters.AddWithValue("@oper",  oper);
                Cmd.Parameters.AddWithValue("@ztype", ztype);
                Cmd.Parameters.AddWithValue("@danwei", danwei);
                Cmd.Parameters.AddWithValue("@bank", bank);
                Cmd.Parameters.AddWithValue("@acc", acc);
                // The decimal amounts go through AddWithValue, which infers their parameter type
                // from the .NET decimal.
                Cmd.Parameters.AddWithValue("@yf",yf);
                Cmd.Parameters.AddWithValue("@yc", yc);
                Cmd.Parameters.AddWithValue("@mf", mf);
                Cmd.Parameters.AddWithValue("@FpType", FpType);
                Cmd.Parameters.AddWithValue("@FpHao",  FpHao);
                Cmd.Parameters.AddWithValue("@JsType", JsType);
                Cmd.Parameters.AddWithValue("@JsAcc", JsAcc);
                Cmd.Parameters.AddWithValue("@ZpHao", ZpHao);
                Cmd.Parameters.AddWithValue("@PzHao", PzHao);
                Cmd.Parameters.AddWithValue("@state", state);
                Cmd.Parameters.AddWithValue("@shr", shr);
                Cmd.Parameters.AddWithValue("@des", des);
                Conn.Open();
                Cmd.ExecuteNonQuery();
                Conn.Close();
                return true;
            }
            catch (Exception e)
            {
                Conn.Close();
                return false;
            }
        }

        /// <summary>
        /// Inserts one detail line. FkBh must be the bh of its header for getFuKuanDetailByFuKuanBh
        /// and deleteFuKuanRecByBh to find it, but nothing here checks that the header exists.
        /// </summary>
        public bool addFuKuanDetail(string bh, string FkBh, string dtype, string dbh, DateTime ddate, decimal DjJe,decimal yf,decimal sf,decimal mf,string des)
        {
            OleDbConnection Conn = new OleDbConnection(Common.cnAccess);
            try
            {
                OleDbCommand Cmd = new OleDbCommand("insert into FuKuanDetail(bh,FkBh,dtype,dbh,ddate,DjJe,yf,sf,mf,des) values(@bh,@FkBh,@dtype,@dbh,@ddate,@DjJe,@yf,@sf,@mf,@des)", Conn);
                Cmd.Parameters.AddWithValue("@bh", bh);
                Cmd.Parameters.AddWithValue("@FkBh",  FkBh);
                Cmd.Parameters.AddWithValue("@dtype",dtype);
                Cmd.Parameters.AddWithValue("@dbh",dbh);
                Cmd.Parameters.Add("@ddate",OleDbType.Date);
                Cmd.Parameters["@ddate"].Value=ddate;
               
                Cmd.Parameters.AddWithValue("@DjJe",  DjJe);
                Cmd.Parameters.AddWithValue("@yf",yf);
                Cmd.Parameters.AddWithValue("@sf", sf);
                Cmd.Parameters.AddWithValue("@mf",mf);
                Cmd.Parameters.AddWithValue("@des",des);
                Conn.Open();
                Cmd.ExecuteNonQuery();
                Conn.Close();
                return true;
            }
            catch (Exception e)
            {
                Conn.Close();
                return false;
            }
        }

        /// <summary>
        /// Sets the state and shr of one header by bh. It returns true even when no header matched.
        /// </summary>
        public bool updateFuKuanState(string bh, string state, string shr)
        {
            OleDbConnection Conn = new OleDbConnection(Common.cnAccess);
            try
            {
                // Parameters are added as state, shr, bh to match the order of the placeholders,
                // because binding is by position.
                OleDbCommand Cmd = new OleDbCommand("update FuKuanRec set state=@state,shr=@shr where bh=@bh", Conn);
                Cmd.Parameters.AddWithValue("@state", state);
                Cmd.Parameters.AddWithValue("@shr", shr);
                Cmd.Parameters.AddWithValue("@bh", bh);
                Conn.Open();
                Cmd.ExecuteNonQuery();
                Conn.Close();
                return true;
            }
            catch (Exception e)
            {
                Conn.Close();
                return false;
            }
        }

        /// <summary>
        /// Deletes the voucher header and its detail lines (FkBh).
        /// </summary>
        public bool deleteFuKuanRecByBh(string bh)
        {
            OleDbConnection Conn = new OleDbConnection(Common.cnAccess);
            try
            {
                OleDbCommand Cmd = new OleDbCommand("delete from FuKuanRec where bh=@bh", Conn);
                Cmd.Parameters.AddWithValue("@bh", bh);
                Conn.Open();
                Cmd.ExecuteNonQuery();
                // The same command and its single @bh parameter are reused, so the detail delete
                // binds the same voucher number. The two statements run separately: if this one
                // throws, the header delete already done stays in place and the method returns
                // false.
                Cmd.CommandText = "delete from FuKuanDetail where FkBh=@bh";
                Cmd.ExecuteNonQuery();
                Conn.Close();
                return true;
            }
            catch (Exception e)
            {
                Conn.Close();
                return false;
            }
        }

        /// <summary>
        /// Both bounds are inclusive and compare the full stored date-time. If ed is a date at
        /// midnight, headers stamped later that same day are left out.
        /// </summary>
        public DataTable getFuKuanRecByDate(DateTime bd, DateTime ed)
        {
            try
            {
                OleDbConnection Conn = new OleDbConnection(Common.cnAccess);
                OleDbCommand Cmd = new OleDbCommand("select * from FuKuanRec where zdate>=@bd and zdate<=@ed", Conn);
                Cmd.Parameters.Add("@bd",OleDbType.Date);
                Cmd.Parameters["@bd"].Value =bd;
                Cmd.Parameters.Add("@ed",OleDbType.Date);
                Cmd.Parameters["@ed"].Value = ed;
                DataTable dt = new DataTable();
                OleDbDataAdapter oda = new OleDbDataAdapter(Cmd);
                oda.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns every detail line whose FkBh equals the given header bh. The table is empty when
        /// there are none, and null on error.
        /// </summary>
        public DataTable getFuKuanDetailByFuKuanBh(string FuKuanBh)
        {
            try
            {
                OleDbConnection Conn = new OleDbConnection(Common.cnAccess);
                OleDbCommand Cmd = new OleDbCommand("select * from FuKuanDetail where FkBh=@FkBh", Conn);
                Cmd.Parameters.AddWithValue("@FkBh", FuKuanBh);
               
                DataTable dt = new DataTable();
                OleDbDataAdapter oda = new OleDbDataAdapter(Cmd);
                oda.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                return null;
            }
        }
        /// <summary>
        /// Works like getBh for headers: for example, a last bh of "FuKuanRec-7" yields
        /// "FuKuanRec-8". A missing table result or no rows yields "FuKuanRec-1", and a bh that
        /// cannot be split and parsed yields "return_error".
        /// </summary>
        public string getNewBh()
        {
            try
            {
                BaseDal dal = new BaseDal();
                DataSet ds = dal.getDataSetBySql("select top 1 bh from FuKuanRec order by id desc");
                if (ds == null)
                {
                    return "FuKuanRec-1";
                }
                else
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        string temp = ds.Tables[0].Rows[0][0].ToString();
                        string[] strs = temp.Split('-');
                        return "FuKuanRec-" + Convert.ToString(Convert.ToInt64(strs[1]) + 1);
                    }
                    else
                    {
                        return "FuKuanRec-1";
                    }
                }

            }
            catch (Exception e)
            {
                return "return_error";
            }
        }
        /// <summary>
        /// Same numbering scheme for detail lines, read from FuKuanDetail by highest id, giving
        /// "FuKuanDetail-1" when there are no rows.
        /// </summary>
        public string getNewBhFuKuanDetail()
        {
            try
            {
                BaseDal dal = new BaseDal();
                DataSet ds = dal.getDataSetBySql("select top 1 bh from FuKuanDetail order by id desc");
                if (ds == null)
                {
                    return "FuKuanDetail-1";
                }
                else
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        string temp = ds.Tables[0].Rows[0][0].ToString();
                        string[] strs = temp.Split('-');
                        return "FuKuanDetail-" + Convert.ToString(Convert.ToInt64(strs[1]) + 1);
                    }
                    else
                    {
                        return "FuKuanDetail-1";
                    }
                }

            }
            catch (Exception e)
            {
                return "return_error";
            }
        }

        /// <summary>
        /// Adds a partial match on danwei to the inclusive date range. Parameters are added in the
        /// order bd, ed, danwei so positional binding lines them up. An empty dw matches any
        /// non-null danwei.
        /// </summary>
        public DataTable getFuKuanRecByDateDanWei(DateTime bd, DateTime ed, string dw)
        {
            try
            {
                OleDbConnection Conn = new OleDbConnection(Common.cnAccess);
                OleDbCommand Cmd = new OleDbCommand("select * from FuKuanRec where zdate>=@bd and zdate<=@ed and danwei like '%'+@danwei+'%'", Conn);
                Cmd.Parameters.Add("@bd", OleDbType.Date);
                Cmd.Parameters["@bd"].Value = bd;
                Cmd.Parameters.Add("@ed", OleDbType.Date);
                Cmd.Parameters["@ed"].Value = ed;
                Cmd.Parameters.AddWithValue("@danwei", dw);
                DataTable dt = new DataTable();
                OleDbDataAdapter oda = new OleDbDataAdapter(Cmd);
                oda.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                return null;
            }
        }
        public DataTable getFuKuanRecByDateOper(DateTime bd, DateTime ed,string oper)
        {
            try
            {
                OleDbConnection Conn = new OleDbConnection(Common.cnAccess);
                OleDbCommand Cmd = new OleDbCommand("select * from FuKuanRec where zdate>=@bd and zdate<=@ed and oper like '%'+@oper+'%'", Conn);
                Cmd.Parameters.Add("@bd", OleDbType.Date);
                Cmd.Parameters["@bd"].Value = bd;
                Cmd.Parameters.Add("@ed", OleDbType.Date);
                Cmd.Parameters["@ed"].Value = ed;
                Cmd.Parameters.AddWithValue("@oper", oper);
                DataTable dt = new DataTable();
                OleDbDataAdapter oda = new OleDbDataAdapter(Cmd);
                oda.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                return null;
            }
        }
    }
}
