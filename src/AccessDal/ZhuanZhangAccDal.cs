/*
 * Stores and reads rows of the ZhuanZhang table in an Access database through OleDb. It can
 * generate the next bh, insert rows through two methods that share one SQL statement, update state
 * and shr by bh, list rows by a zdate range or by a substring of sacc, and delete rows by bh. Each
 * method builds its own connection from Common.cnAccess and keeps nothing between calls. Writers
 * return false on any exception, the queries return null, and getNewBh returns "return_error".
 * getNewBh follows the bh of the row with the highest id, so a new code continues from the most
 * recently inserted row.
 */
using System;
using System.Linq;
using QuateVex.inter;
using System.Data.OleDb;
using System.Data;
using QuateVex.common;

namespace QuateVex.AccessDal
{
    public class ZhuanZhangAccDal:IZhuanZhang
    {
        /// <summary>
        /// 得到新编号
        /// </summary>
        /// <returns></returns>
        public string getNewBh()
        {
            try
            {
                // Orders by id, not by the number inside bh, so the next code continues from the
                // last inserted row even if an earlier row holds a larger number.
                DataSet ds = new BaseDal().getDataSetBySql("select top 1 bh from ZhuanZhang order by id desc");
                // A null data set and an empty table both start numbering at "ZhuanZhang-1".
                if (ds == null)
                    return "ZhuanZhang-1";
                if (ds.Tables[0].Rows.Count == 0)
                    return "ZhuanZhang-1";
                string bh = ds.Tables[0].Rows[0][0].ToString();
                // The code is expected to look like "ZhuanZhang-41"; a value without a dash makes
                // parts[1] throw and the method returns "return_error".
                string[] parts = bh.Split('-');
                long next = Convert.ToInt64(parts[1]) + 1;
                // Example: "ZhuanZhang-41" gives parts[1] = "41" and next = 42, so the result is
                // "ZhuanZhang-42".
                return "ZhuanZhang-" + Convert.ToString(next);
            }
            catch (Exception ex)
            {
                // Callers get this string instead of a code and must check for it before using the
                // value as a bh.
                return "return_error";
            }
        }
        /// <summary>
        /// 添加转账记录
        /// </summary>
        /// <param name="bh"></param>
        /// <param name="zdate"></param>
        /// <param name="oper"></param>
        /// <param name="dtype"></param>
        /// <param name="jstype"></param>
        /// <param name="fbank"></param>
        /// <param name="facc"></param>
        /// <param name="sbank"></param>
        /// <param name="sacc"></param>
        /// <param name="je"></param>
        /// <param name="zphao"></param>
        /// <param name="pzhao"></param>
        /// <param name="state"></param>
        /// <param name="shr"></param>
        /// <param name="des"></param>
        /// <returns></returns>
        public bool addZhuanZhang(string bh, DateTime zdate, string oper, string dtype, string jstype, string fbank, string facc, string sbank, string sacc, decimal je, string zphao, string pzhao, string state, string shr, string des)
        {
            // The connection is closed on both paths; when Open or ExecuteNonQuery throws, the
            // catch closes it and returns false.
            OleDbConnection cn = new OleDbConnection(Common.cnAccess);
            try
            {
                // OleDb matches parameters by position, so the Add calls below must stay in the
                // same order as the values list; the names serve only as labels.
                OleDbCommand cmd = new OleDbCommand("insert into ZhuanZhang(bh,zdate,oper,dtype,jstype,fbank,facc,sbank,sacc,je,zphao,pzhao,state,shr,des) values(@bh,@zdate,@oper,@dtype,@jstype,@fbank,@facc,@sbank,@sacc,@je,@zphao,@pzhao,@state,@shr,@des)", cn);
                cmd.Parameters.AddWithValue("@bh", bh);
                // zdate is the only date here, and it is typed explicitly as OleDbType.Date rather
                // than inferred by AddWithValue.
                cmd.Parameters.Add("@zdate", OleDbType.Date);
                cmd.Parameters["@zdate"].Value = zdate;
                cmd.Parameters.AddWithValue("@oper", oper);
                cmd.Parameters.AddWithValue("@dtype", dtype);
                cmd.Parameters.AddWithValue("@jstype", jstype);
                cmd.Parameters.AddWithValue("@fbank", fbank);
                cmd.Parameters.AddWithValue("@facc", facc);
                cmd.Parameters.AddWithValue("@sbank", sbank);
                cmd.Parameters.AddWithValue("@sacc", sacc);
                // je is the only decimal column; fbank, facc, sbank and sacc are passed through as
                // given.
                cmd.Parameters.AddWithValue("@je", je);
                cmd.Parameters.AddWithValue("@zphao", zphao);
                cmd.Parameters.AddWithValue("@pzhao", pzhao);
                cmd.Parameters.AddWithValue("@state", state);
                cmd.Parameters.AddWithValue("@shr", shr);
                cmd.Parameters.AddWithValue("@des", des);
                cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();
                // true means only that no exception was thrown; the row count from ExecuteNonQuery
                // is ignored.
                return true;
            }
            catch (Exception ex)
            {
                cn.Close();
                return false;
            }
        }
        /// <summary>
        /// 添加转账记录2
        /// </summary>
        /// <param name="bh"></param>
        /// <param name="zdate"></param>
        /// <param name="oper"></param>
        /// <param name="dtype"></param>
        /// <param name="jstype"></param>
        /// <param name="fbank"></param>
        /// <param name="facc"></param>
        /// <param name="sbank"></param>
        /// <param name="sacc"></param>
        /// <param name="je"></param>
        /// <param name="zphao"></param>
        /// <param name="pzhao"></param>
        /// <param name="state"></param>
        /// <param name="shr"></param>
        /// <param name="des"></param>
        /// <returns></returns>
        public bool addZhuanZhang2(string bh, DateTime zdate, string oper, string dtype, string jstype, string fbank, string facc, string sbank, string sacc, decimal je, string zphao, string pzhao, string state, string shr, string des)
        {
            OleDbConnection cn = new OleDbConnection(Common.cnAccess);
            try
            {
                // This is the same insert, with the same parameter order, as addZhuanZhang, so a
                // change to the column list has to be made in both methods to keep them in step.
                OleDbCommand cmd = new OleDbCommand("insert into ZhuanZhang(bh,zdate,oper,dtype,jstype,fbank,facc,sbank,sacc,je,zphao,pzhao,state,shr,des) values(@bh,@zdate,@oper,@dtype,@jstype,@fbank,@facc,@sbank,@sacc,@je,@zphao,@pzhao,@state,@shr,@des)", cn);
                cmd.Parameters.AddWithValue("@bh", bh);
                cmd.Parameters.Add("@zdate", OleDbType.Date);
                cmd.Parameters["@zdate"].Value = zdate;
                cmd.Parameters.AddWithValue("@oper", oper);
                cmd.Parameters.AddWithValue("@dtype", dtype);
                cmd.Parameters.AddWithValue("@jstype", jstype);
                cmd.Parameters.AddWithValue("@fbank", fbank);
                cmd.Parameters.AddWithValue("@facc", facc);
                cmd.Parameters.AddWithValue("@sbank", sbank);
                cmd.Parameters.AddWithValue("@sacc", sacc);
                cmd.Parameters.AddWithValue("@je", je);
                cmd.Parameters.AddWithValue("@zphao", zphao);
                cmd.Parameters.AddWithValue("@pzhao", pzhao);
                cmd.Parameters.AddWithValue("@state", state);
                cmd.Parameters.AddWithValue("@shr", shr);
                cmd.Parameters.AddWithValue("@des", des);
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
        /// 根据编号更新转账状态
        /// </summary>
        /// <param name="bh"></param>
        /// <param name="state"></param>
        /// <param name="shr"></param>
        /// <returns></returns>
        public bool updateZhuanZhangState(string bh, string state, string shr)
        {
            OleDbConnection cn = new OleDbConnection(Common.cnAccess);
            try
            {
                // The placeholders run state, shr, bh, matching the order of the Add calls below,
                // which OleDb uses in place of the names.
                OleDbCommand cmd = new OleDbCommand("update  ZhuanZhang set state=@state,shr=@shr where bh=@bh", cn);
                cmd.Parameters.AddWithValue("@state", state);
                cmd.Parameters.AddWithValue("@shr", shr);
                cmd.Parameters.AddWithValue("@bh", bh);
                cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();
                // Returns true even if no row has that bh, because the affected-row count is not
                // read.
                return true;
            }
            catch (Exception ex)
            {
                cn.Close();
                return false;
            }
        }
        /// <summary>
        /// 根据日期查询转账
        /// </summary>
        /// <param name="bd"></param>
        /// <param name="ed"></param>
        /// <returns></returns>
        public System.Data.DataTable getZhuanZhangByDate(System.DateTime bd, System.DateTime ed)
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(Common.cnAccess);
                // Both bounds are inclusive and are compared with their time parts, so rows
                // stamped later in the day than ed's time are excluded.
                OleDbCommand cmd = new OleDbCommand("select * from ZhuanZhang where zdate>=@bd and zdate<=@ed", cn);
                cmd.Parameters.Add("@bd", OleDbType.Date);
                cmd.Parameters["@bd"].Value = bd;
                cmd.Parameters.Add("@ed", OleDbType.Date);
                cmd.Parameters["@ed"].Value = ed;
                System.Data.DataTable dt = new System.Data.DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                // Fill opens the connection if it is closed and closes it afterwards, so this
                // method never calls Open.
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            { 
                // Failure is signalled by null, not by an empty table.
                return null; 
            }
        }

        /// <summary>
        /// 根据收款账户查询转账
        /// </summary>
        /// <param name="sacc"></param>
        /// <returns></returns>
        public DataTable getZhuanZhangBySacc(string sacc)
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(Common.cnAccess);
                // The pattern is built in SQL by joining '%' on both sides of the parameter, so
                // sacc matches anywhere in the column; for example, "123" matches "6212300". TOP
                // 10 with no ORDER BY leaves the choice of which ten rows come back to the engine.
                OleDbCommand cmd = new OleDbCommand("select  top 10 * from ZhuanZhang where sacc like '%'+@sacc+'%'", cn);
                cmd.Parameters.AddWithValue("@sacc", sacc);
               
                System.Data.DataTable dt = new System.Data.DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                // Only an exception gives null; a sacc that matches nothing gives an empty table.
                return null;
            }
        }

        /// <summary>
        /// 删除转账记录
        /// </summary>
        /// <param name="bh"></param>
        /// <returns></returns>
        public bool deleteZhuanZhang(string bh)
        {
            OleDbConnection cn = new OleDbConnection(Common.cnAccess);
            try
            {
                // Removes every row with this bh, so rows sharing a code are all deleted together.
                OleDbCommand cmd = new OleDbCommand("delete from ZhuanZhang where bh=@bh", cn);
                cmd.Parameters.AddWithValue("@bh", bh);
                cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();
                // Returns true also when no row matched, since the affected-row count is ignored.
                return true;
            }
            catch (Exception ex)
            {
                cn.Close();
                return false;
            }
        }
    }
}
