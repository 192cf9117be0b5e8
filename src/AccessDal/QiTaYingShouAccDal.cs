/*
 * Stores and reads rows of the QiTaYingShou table in an Access database through OleDb. It can
 * insert a row, update a row's state and shr, rewrite every column of a row found by bh, list rows
 * whose zdate falls in a range, and derive the next bh. Each method creates its own connection
 * from Common.cnAccess, so calls share no state. Failures are swallowed: writers return false, the
 * range query returns null and the bh generator returns "return_error". getNewBh reads the bh of
 * the row with the highest id, so the code it returns follows the most recently inserted row.
 */
using System;
using System.Linq;
using QuateVex.inter;
using System.Data.OleDb;
using System.Data;
using QuateVex.common;

namespace QuateVex.AccessDal
{
    public class QiTaYingShouAccDal:IQiTaYingShou
    {
        /// <summary>
        /// 添加其他应收
        /// </summary>
        /// <param name="bh"></param>
        /// <param name="zdate"></param>
        /// <param name="oper"></param>
        /// <param name="danwei"></param>
        /// <param name="ztype"></param>
        /// <param name="bank"></param>
        /// <param name="acc"></param>
        /// <param name="wye"></param>
        /// <param name="yye"></param>
        /// <param name="ys"></param>
        /// <param name="qx"></param>
        /// <param name="sdate"></param>
        /// <param name="state"></param>
        /// <param name="shr"></param>
        /// <param name="des"></param>
        /// <returns></returns>
        public bool addQiTaYingShou(string bh, DateTime zdate, string oper, string danwei, string ztype, string bank, string acc, decimal wye, decimal yye, decimal ys, DateTime qx, DateTime sdate, string state, string shr, string des)
        {
            OleDbConnection cn = new OleDbConnection(Common.cnAccess);
            try
            {
                // OleDb binds parameters by position, not by name, so the Add calls below must
                // follow the column order of the values list exactly; moving one line silently
                // puts a value into the wrong column.
                OleDbCommand cmd = new OleDbCommand("insert into QiTaYingShou(bh,zdate,oper,danwei,ztype,bank,acc,wye,yye,ys,qx,sdate,state,shr,des) values(@bh,@zdate,@oper,@danwei,@ztype,@bank,@acc,@wye,@yye,@ys,@qx,@sdate,@state,@shr,@des)", cn);
                cmd.Parameters.AddWithValue("@bh", bh);
                // The three dates are added with an explicit OleDbType.Date instead of
                // AddWithValue, so their provider type is set directly rather than inferred from
                // DateTime.
                cmd.Parameters.Add("@zdate", OleDbType.Date);
                cmd.Parameters["@zdate"].Value = zdate;
                cmd.Parameters.AddWithValue("@oper", oper);
                cmd.Parameters.AddWithValue("@danwei", danwei);
                cmd.Parameters.AddWithValue("@ztype", ztype);
                cmd.Parameters.AddWithValue("@bank", bank);
                cmd.Parameters.AddWithValue("@acc", acc);
                cmd.Parameters.AddWithValue("@wye", wye);
                cmd.Parameters.AddWithValue("@yye", yye);
                cmd.Parameters.AddWithValue("@ys", ys);
                cmd.Parameters.Add("@qx", OleDbType.Date);
                cmd.Parameters["@qx"].Value = qx;
                cmd.Parameters.Add("@sdate", OleDbType.Date);
                cmd.Parameters["@sdate"].Value = sdate;
                cmd.Parameters.AddWithValue("@state", state);
                cmd.Parameters.AddWithValue("@shr", shr);
                cmd.Parameters.AddWithValue("@des", des);
                // If Open or ExecuteNonQuery throws, the catch closes the connection and false is
                // returned.
                cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();
                // true means only that no exception was thrown; the row count returned by
                // ExecuteNonQuery is not checked.
                return true;
            }
            catch (Exception ex)
            {
                cn.Close();
                return false;
            }
        }
        /// <summary>
        /// 更新其他应收状态
        /// </summary>
        /// <param name="bh"></param>
        /// <param name="state"></param>
        /// <param name="shr"></param>
        /// <returns></returns>
        public bool updateQiTaYingShouState(string bh, string state, string shr)
        {
            OleDbConnection cn = new OleDbConnection(Common.cnAccess);
            try
            {
                // The placeholders run state, shr, bh, which is the order of the Add calls below;
                // OleDb matches them by that position.
                OleDbCommand cmd = new OleDbCommand("update QiTaYingShou set state=@state,shr=@shr where bh=@bh", cn);
                cmd.Parameters.AddWithValue("@state", state);
                cmd.Parameters.AddWithValue("@shr", shr);
                cmd.Parameters.AddWithValue("@bh", bh);
                cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();
                // A bh that matches no row still returns true, because the affected-row count is
                // discarded.
                return true;
            }
            catch (Exception ex)
            {
                cn.Close();
                return false;
            }
        }

        /// <summary>
        /// 根据编号更新其他应收
        /// </summary>
        /// <param name="zdate"></param>
        /// <param name="oper"></param>
        /// <param name="danwei"></param>
        /// <param name="ztype"></param>
        /// <param name="bank"></param>
        /// <param name="acc"></param>
        /// <param name="wye"></param>
        /// <param name="yye"></param>
        /// <param name="ys"></param>
        /// <param name="qx"></param>
        /// <param name="sdate"></param>
        /// <param name="state"></param>
        /// <param name="shr"></param>
        /// <param name="des"></param>
        /// <param name="bh"></param>
        /// <returns></returns>
        public bool updateQiTaYingShouByBh(DateTime zdate, string oper, string danwei, string ztype, string bank, string acc, decimal wye, decimal yye, decimal ys, DateTime qx, DateTime sdate, string state, string shr, string des,string bh)
        {
            OleDbConnection cn = new OleDbConnection(Common.cnAccess);
            try
            {
                // bh is the last placeholder, in the where clause, so it is also the last
                // parameter added; putting it first, as in addQiTaYingShou, would shift every
                // value by one column.
                OleDbCommand cmd = new OleDbCommand("update QiTaYingShou set zdate=@zdate,oper=@oper,danwei=@danwei,ztype=@ztype,bank=@bank,acc=@acc,wye=@wye,yye=@yye,ys=@ys,qx=@qx,sdate=@sdate,state=@state,shr=@shr,des=@des where bh=@bh", cn);
                cmd.Parameters.Add("@zdate", OleDbType.Date);
                cmd.Parameters["@zdate"].Value = zdate;
                cmd.Parameters.AddWithValue("@oper", oper);
                cmd.Parameters.AddWithValue("@danwei", danwei);
                cmd.Parameters.AddWithValue("@ztype", ztype);
                cmd.Parameters.AddWithValue("@bank", bank);
                cmd.Parameters.AddWithValue("@acc", acc);
                cmd.Parameters.AddWithValue("@wye", wye);
                cmd.Parameters.AddWithValue("@yye", yye);
                cmd.Parameters.AddWithValue("@ys", ys);
                cmd.Parameters.Add("@qx", OleDbType.Date);
                cmd.Parameters["@qx"].Value = qx;
                cmd.Parameters.Add("@sdate", OleDbType.Date);
                cmd.Parameters["@sdate"].Value = sdate;
                cmd.Parameters.AddWithValue("@state", state);
                cmd.Parameters.AddWithValue("@shr", shr);
                cmd.Parameters.AddWithValue("@des", des);
                cmd.Parameters.AddWithValue("@bh", bh);
                cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();
                return true;
            }
            catch (Exception ex)
            {
                cn.Close();
                return false;
            }
        }

        /// <summary>
        /// 根据日期查询其他应收
        /// </summary>
        /// <param name="bd"></param>
        /// <param name="ed"></param>
        /// <returns></returns>
        public System.Data.DataTable getQiTaYingShouByDate(DateTime bd, DateTime ed)
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(Common.cnAccess);
                // Both bounds are inclusive and are compared with their time parts, so with bd and
                // ed both at midnight of one day, only rows stamped exactly at that midnight
                // match; rows later on that day are left out.
                OleDbCommand cmd = new OleDbCommand("select * from QiTaYingShou where zdate>=@bd and zdate<=@ed",cn);
                cmd.Parameters.Add("@bd", OleDbType.Date);
                cmd.Parameters["@bd"].Value = bd;
                cmd.Parameters.Add("@ed", OleDbType.Date);
                cmd.Parameters["@ed"].Value = ed;
                System.Data.DataTable dt = new System.Data.DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                // Fill opens the closed connection and closes it again itself, so this method
                // never calls Open or Close.
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                // Failure gives null rather than an empty table, so callers must test for null
                // before reading Rows.
                return null; 
            }
        }

        /// <summary>
        /// 得到新编号
        /// </summary>
        /// <returns></returns>
        public string getNewBh()
        {
            try
            {
                // Takes the bh of the row with the highest id, so numbering continues from the
                // last inserted row rather than from the largest number found in bh.
                DataSet ds = new BaseDal().getDataSetBySql("select top 1 bh from QiTaYingShou order by id desc");
                // A missing data set and an empty table both start the sequence at 1.
                if (ds == null)
                    return "QiTaYingShou-1";
                if (ds.Tables[0].Rows.Count == 0)
                    return "QiTaYingShou-1";
                string bh = ds.Tables[0].Rows[0][0].ToString();
                string[] parts = bh.Split('-');
                // Example: "QiTaYingShou-41" splits into "QiTaYingShou" and "41", and 41 + 1 gives
                // "QiTaYingShou-42"; a second part that is not a whole number makes
                // Convert.ToInt64 throw.
                long next = Convert.ToInt64(parts[1]) + 1;
                return "QiTaYingShou-" + Convert.ToString(next);
            }
            catch (Exception ex)
            {
                // Any failure, including a bh with no dash, yields this string instead of a code,
                // so callers must compare against it before using the result as a bh.
                return "return_error";
            }
        }
    }
}
