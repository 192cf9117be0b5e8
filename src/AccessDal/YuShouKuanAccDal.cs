/*
 * Reads and writes rows of the YuShouKuan table in an Access database through OleDb, using the
 * connection string in Common.cnAccess. Each write method opens its own connection, binds
 * parameters, runs one statement and turns any exception into a false result. The two queries fill
 * a DataTable and return null on failure. getNewBh derives the next bh by adding one to the
 * numeric suffix of the row with the highest id.
 */
using System;
using System.Data;
using System.Data.OleDb;
using QuateVex.common;
using QuateVex.inter;

namespace QuateVex.AccessDal
{
    public class YuShouKuanAccDal : IYuShouKuan
    {
        /// <summary>
        /// Inserts one row with all nineteen columns; the caller supplies bh, such as a value from
        /// getNewBh, and a false result hides the cause of the failure.
        /// </summary>
        public bool addYuShouKuan(string bh, DateTime zdate, string oper, string danwei, string ztype,
                                  string bank, string acc, decimal wye, decimal yye, decimal ye,
                                  string FpType, string FpHao, string JsType, string JsAcc, string ZpHao, string PzHao,
                                  string state, string shr, string Des)
        {
            var cn = new OleDbConnection(Common.cnAccess);
            try
            {
                const string sql = "insert into YuShouKuan(bh,zdate,oper,danwei,ztype,bank,acc,wye,yye,ye,FpType,FpHao,JsType,JsAcc,ZpHao,PzHao,state,shr,des) " +
                                   "values(@bh,@zdate,@oper,@danwei,@ztype,@bank,@acc,@wye,@yye,@ye,@FpType,@FpHao,@JsType,@JsAcc,@ZpHao,@PzHao,@state,@shr,@des)";
                var cmd = new OleDbCommand(sql, cn);

                #region addParam
                // OleDb binds these parameters by position, not by name, so the Add calls must
                // follow the order of the values list exactly; swapping two lines would store
                // values in the wrong columns.
                cmd.Parameters.AddWithValue("@bh", bh);
                // The date is typed explicitly as OleDbType.Date instead of letting AddWithValue
                // infer a type from the DateTime.
                cmd.Parameters.Add("@zdate", OleDbType.Date);
                cmd.Parameters["@zdate"].Value = zdate;
                cmd.Parameters.AddWithValue("@oper", oper);
                cmd.Parameters.AddWithValue("@danwei", danwei);
                cmd.Parameters.AddWithValue("@ztype", ztype);
                cmd.Parameters.AddWithValue("@bank", bank);
                cmd.Parameters.AddWithValue("@acc", acc);
                cmd.Parameters.AddWithValue("@wye", wye);
                cmd.Parameters.AddWithValue("@yye", yye);
                cmd.Parameters.AddWithValue("@ye", ye);

                cmd.Parameters.AddWithValue("@FpType", FpType);
                cmd.Parameters.AddWithValue("@FpHao", FpHao);

                cmd.Parameters.AddWithValue("@JsType", JsType);
                cmd.Parameters.AddWithValue("@JsAcc", JsAcc);

                cmd.Parameters.AddWithValue("@ZpHao", ZpHao);
                cmd.Parameters.AddWithValue("@PzHao", PzHao);

                cmd.Parameters.AddWithValue("@state", state);
                cmd.Parameters.AddWithValue("@shr", shr);
                cmd.Parameters.AddWithValue("@des", Des);
                #endregion

                cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();
                return true;

            }
            catch (Exception)
            {
                // Closes the connection whether opening or executing failed; the exception itself
                // is discarded.
                cn.Close();
                return false;
            }
        }

        /// <summary>
        /// Overwrites every column except bh for the row with a matching bh; the affected-row count
        /// is ignored, so true comes back even when no row has that bh.
        /// </summary>
        public bool updateYuShouKuanByBh(DateTime zdate, string oper, string danwei, string ztype,
                                  string bank, string acc, decimal wye, decimal yye, decimal ye,
                                  string FpType, string FpHao, string JsType, string JsAcc, string ZpHao, string PzHao,
                                  string state, string shr, string Des, string bh)
        {
            var cn = new OleDbConnection(Common.cnAccess);
            try
            {
                const string sql = "update YuShouKuan set zdate=@zdate,oper=@oper,danwei=@danwei,ztype=@ztype,bank=@bank,acc=@acc,wye=@wye,yye=@yye,ye=@ye," +
                                   "FpType=@FpType,FpHao=@FpHao,JsType=@JsType,JsAcc=@JsAcc,ZpHao=@ZpHao,PzHao=@PzHao,state=@state,shr=@shr,des=@des " +
                                   "where bh=@bh";

                var cmd = new OleDbCommand(sql, cn);

                #region addParam

                cmd.Parameters.Add("@zdate", OleDbType.Date);
                cmd.Parameters["@zdate"].Value = zdate;
                cmd.Parameters.AddWithValue("@oper", oper);
                cmd.Parameters.AddWithValue("@danwei", danwei);
                cmd.Parameters.AddWithValue("@ztype", ztype);
                cmd.Parameters.AddWithValue("@bank", bank);
                cmd.Parameters.AddWithValue("@acc", acc);
                cmd.Parameters.AddWithValue("@wye", wye);
                cmd.Parameters.AddWithValue("@yye", yye);
                cmd.Parameters.AddWithValue("@ye", ye);

                cmd.Parameters.AddWithValue("@FpType", FpType);
                cmd.Parameters.AddWithValue("@FpHao", FpHao);

                cmd.Parameters.AddWithValue("@JsType", JsType);
                cmd.Parameters.AddWithValue("@JsAcc", JsAcc);

                cmd.Parameters.AddWithValue("@ZpHao", ZpHao);
                cmd.Parameters.AddWithValue("@PzHao", PzHao);

                cmd.Parameters.AddWithValue("@state", state);
                cmd.Parameters.AddWithValue("@shr", shr);
                cmd.Parameters.AddWithValue("@des", Des);
                // bh is bound last because its placeholder sits in the where clause after all the
                // set columns.
                cmd.Parameters.AddWithValue("@bh", bh);
                #endregion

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
        /// Changes only state and shr and leaves the other columns alone; like the full update, it
        /// returns true when no row matches.
        /// </summary>
        public bool updateYuShouKuanState(string bh, string state, string shr)
        {
            var cn=new OleDbConnection(Common.cnAccess);
            try
            {

                const string sql = "update YuShouKuan set state=@state,shr=@shr where bh=@bh";
                var cmd = new OleDbCommand(sql, cn);
                cmd.Parameters.AddWithValue("@state", state);
                cmd.Parameters.AddWithValue("@shr", shr);
                cmd.Parameters.AddWithValue("@bh", bh);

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

        public DataTable getYuShouKuanByDanWei(string dw)
        {
            // Fill opens the closed connection and closes it again, so there is no explicit Open
            // or Close here.
            try
            {
                var cn=new OleDbConnection(Common.cnAccess);
                // Matches dw anywhere inside danwei, so an empty dw matches every non-null danwei
                // and only ten rows come back; with no order by, the engine decides which ten.
                const string sql = "select  top 10 * from YuShouKuan where danwei like '%'+@danwei+'%'";
                var cmd = new OleDbCommand(sql, cn);
                cmd.Parameters.AddWithValue("@danwei", dw);
                var dt = new DataTable();
                var da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
                return dt;

            }
            catch (Exception)
            {
                // Null signals an error, while a search with no match yields an empty table.
                return null;
            }
        }

        public DataTable getYuShouKuanByDate(DateTime bd, DateTime ed)
        {
            try
            {
                var cn=new OleDbConnection(Common.cnAccess);
                // Both ends are inclusive and compare full date-time values, so when ed carries
                // midnight, rows later on that same day fall outside the range.
                const string sql = "select * from YuShouKuan where zdate>=@bd and zdate<=@ed";
                var cmd = new OleDbCommand(sql, cn);
                cmd.Parameters.Add("@bd",OleDbType.Date);
                cmd.Parameters["@bd"].Value = bd;
                cmd.Parameters.Add("@ed", OleDbType.Date);
                cmd.Parameters["@ed"].Value = ed;
                var dt = new DataTable();
                var da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public String getNewBh()
        {
            try
            {


                // Takes the bh of the row with the highest id, not the largest bh value.
                const string sql = "select top 1 bh from YuShouKuan order by id desc";

                var dal = new BaseDal();
                var ds = dal.getDataSetBySql(sql);

                // A null result or an empty table both start numbering at YuShouKuan-1.
                if (ds == null)
                    return "YuShouKuan-1";
                else if (ds.Tables[0].Rows.Count == 0)
                    return "YuShouKuan-1";
                var oldBh = ds.Tables[0].Rows[0][0].ToString();
                // Example: a last bh of YuShouKuan-41 splits into YuShouKuan and 41, giving
                // YuShouKuan-42; a bh with no dash or with a non-numeric second part throws and
                // falls to the catch.
                var parts = oldBh.Split('-');
                return "YuShouKuan-" + Convert.ToString(Convert.ToInt64(parts[1]) + 1);
            }
            catch (Exception)
            {
                // Callers get the literal string return_error instead of an exception, so they
                // must check for it before using the result as a bh.
                return "return_error";
            }

        }



    }
}
