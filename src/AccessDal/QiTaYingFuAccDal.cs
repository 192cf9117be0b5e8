/*
 * Inserts rows into the Access table QiTaYingFu through OleDb, updates their state, deletes them
 * and lists them by date. Each method opens its own connection from Common.cnAccess. Writes report
 * any exception as false, and the date query reports it as null. getNewBh builds the next bh from
 * the row with the highest id. OleDb binds parameter values in the order they are added, so each
 * sequence of Add calls must follow the placeholder order in its SQL.
 */
using System;
using QuateVex.common;
using System.Data.OleDb;
using System.Data;
using QuateVex.inter;

namespace QuateVex.AccessDal
{
    /// <summary>
    /// Implements IQiTaYingFu against Access and has no fields, so every call stands on its own
    /// with a fresh connection.
    /// </summary>
    public class QiTaYingFuAccDal:IQiTaYingFu
    {
        /// <summary>
        /// 添加其他应付记录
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
        /// <param name="bye"></param>
        /// <param name="qx"></param>
        /// <param name="fdate"></param>
        /// <param name="state"></param>
        /// <param name="shr"></param>
        /// <param name="des"></param>
        /// <returns></returns>
        public bool addQiTaYingFu(  string bh,
                                    DateTime zdate,
                                    string oper,
                                    string danwei,
                                    string ztype,
                                    string bank,
                                    string acc,
                                    decimal wye,
                                    decimal yye,
                                    decimal bye,
                                    DateTime qx,
                                    DateTime fdate,
                                    string state,
                                    string shr,
                                    string des
                                 
                                    
                                    )
        {
           
                // Created outside try, so the catch can close it when opening or running the
                // command fails.
                OleDbConnection myConnection = new OleDbConnection(Common.cnAccess);

                // Any failure below, in building parameters, opening or executing, is caught and
                // reported only as false, and the exception itself is discarded.
                try
                {
                    
                    // The statement has fifteen columns and fifteen placeholders in the same
                    // order. id is not written here, yet getNewBh orders rows by it to find the
                    // latest bh.
                    OleDbCommand myCommand = new OleDbCommand("insert into QiTaYingFu(bh,zdate,oper,danwei,ztype,bank,acc,wye,yye,bye,qx,fdate,state,shr,des) " +
                                                              "values(@bh,@zdate,@oper,@danwei,@ztype,@bank,@acc,@wye,@yye,@bye,@qx,@fdate,@state,@shr,@des)", myConnection);

                    // The OleDb provider binds these by position, not by name. The Add calls must
                    // keep the exact column order of the values list, and swapping two values of
                    // the same type would store them in the wrong columns without any error.
                    myCommand.Parameters.AddWithValue("@bh", bh);
                    // The three DateTime values are added with an explicit OleDbType.Date instead
                    // of AddWithValue, which would infer DBTimeStamp for a DateTime.
                    myCommand.Parameters.Add("@zdate", OleDbType.Date); myCommand.Parameters["@zdate"].Value = zdate;
                    myCommand.Parameters.AddWithValue("@oper", oper);
                    myCommand.Parameters.AddWithValue("@danwei", danwei);
                    myCommand.Parameters.AddWithValue("@ztype", ztype);
                    myCommand.Parameters.AddWithValue("@bank", bank);
                    myCommand.Parameters.AddWithValue("@acc", acc);
                    // wye, yye and bye are stored as given; nothing here checks how the three
                    // amounts relate.
                    myCommand.Parameters.AddWithValue("@wye", wye);
                    myCommand.Parameters.AddWithValue("@yye", yye);
                    myCommand.Parameters.AddWithValue("@bye", bye);
                    myCommand.Parameters.Add("@qx", OleDbType.Date); myCommand.Parameters["@qx"].Value = qx;
                    myCommand.Parameters.Add("@fdate", OleDbType.Date); myCommand.Parameters["@fdate"].Value = fdate;
                    myCommand.Parameters.AddWithValue("@state", state);
                    myCommand.Parameters.AddWithValue("@shr", shr);
                    myCommand.Parameters.AddWithValue("@des", des);
             
      
                    // The connection opens only after every parameter is set and closes right
                    // after the insert, so it is held for this one statement.
                    myConnection.Open();
                    myCommand.ExecuteNonQuery();
                    myConnection.Close();
                    // true means the insert ran without an exception; the affected row count is
                    // not checked.
                    return true;
                }
                catch (Exception ex)
                {
                    myConnection.Close();
                    return false;
                }
            
        }

        /// <summary>
        /// 更新其他应付记录状态
        /// </summary>
        /// <param name="bh"></param>
        /// <param name="state"></param>
        /// <param name="shr"></param>
        /// <returns></returns>
        public bool updateQiTaYingFuState(string bh, string state, string shr)
        {
 
                OleDbConnection myConnection = new OleDbConnection(Common.cnAccess);

                try
                {
                    // Changes only state and shr on rows whose bh matches. When no row matches,
                    // zero rows are affected and the method still returns true.
                    string sql_str = "update QiTaYingFu set state=@state,shr=@shr where bh=@bh";
                   
                    OleDbCommand myCommand = new OleDbCommand(sql_str, myConnection);

                    // These are added as state, shr, bh to match the placeholder order in sql_str,
                    // which positional binding depends on.
                    myCommand.Parameters.AddWithValue("@state", state);
                    myCommand.Parameters.AddWithValue("@shr", shr);
                    myCommand.Parameters.AddWithValue("@bh", bh);
      
                    myConnection.Open();
                    myCommand.ExecuteNonQuery();
                    myConnection.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    myConnection.Close();
                    return false;
                }
            
        }

        /// <summary>
        /// 按编号删除其他应付记录
        /// </summary>
        /// <param name="bh"></param>
        /// <returns></returns>
        public bool deleteQiTaYingFuByBh(string bh)
        {
 
                OleDbConnection myConnection = new OleDbConnection(Common.cnAccess);

                try
                {
                    // Removes every row carrying this bh, so duplicates would all go. A bh with no
                    // row still yields true.
                    OleDbCommand myCommand = new OleDbCommand("delete from QiTaYingFu where bh=@bh", myConnection);

                    myCommand.Parameters.AddWithValue("@bh", bh);
      
                    myConnection.Open();
                    myCommand.ExecuteNonQuery();
                    myConnection.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    myConnection.Close();
                    return false;
                }
            
        }

        /// <summary>
        /// 按日期查询其他应付记录
        /// </summary>
        /// <param name="bd"></param>
        /// <param name="ed"></param>
        /// <returns></returns>
        public DataTable getQiTaYingFuByDate(DateTime bd, DateTime ed)
        {
 
                try
                {
                    // The connection is never opened here, because OleDbDataAdapter.Fill opens a
                    // closed connection itself and closes it again after filling.
                    OleDbConnection myConnection = new OleDbConnection(Common.cnAccess);
                   

                    // Both bounds are inclusive and compare full date-time values. With ed at
                    // midnight, rows later on that same day fall outside the range.
                    OleDbCommand myCommand = new OleDbCommand("select * from QiTaYingFu where zdate>=@bd and zdate<=@ed", myConnection);

                    myCommand.Parameters.Add("@bd", OleDbType.Date); myCommand.Parameters["@bd"].Value = bd;
                    myCommand.Parameters.Add("@ed", OleDbType.Date); myCommand.Parameters["@ed"].Value = ed;


                    DataTable myDataTable = new DataTable();
                    OleDbDataAdapter myDataAdapter = new OleDbDataAdapter(myCommand);

                    // No matching rows gives an empty DataTable. null comes back only when an
                    // exception occurs, so callers must tell the two apart.
                    myDataAdapter.Fill(myDataTable);
                    return myDataTable;
                }

                catch (Exception ex)
                {
                    return null;
                }
            
        }

        /// <summary>
        /// 获取最新单号
        /// </summary>
        /// <returns></returns>
        public string getNewBh()
        {
                try
                {
                    // Reads bh from the row with the highest id, which is not necessarily the
                    // highest bh number.
                    DataSet ds = new BaseDal().getDataSetBySql("select top 1 bh from QiTaYingFu order by id desc");
                    // A null DataSet and an empty table both start the sequence at QiTaYingFu-1.
                    if (ds == null) return "QiTaYingFu-1";

                    if (ds.Tables[0].Rows.Count == 0) return "QiTaYingFu-1";
                    string oldBh = ds.Tables[0].Rows[0][0].ToString();
                    // Example: a last bh of QiTaYingFu-41 splits into QiTaYingFu and 41, and the
                    // method returns QiTaYingFu-42. Only parts[1] is read.
                    string[] parts = oldBh.Split(new char[] { '-' });
                    // A bh without a hyphen, or with non-numeric text after it, throws here, and
                    // the catch turns that into return_error.
                    return "QiTaYingFu-" + System.Convert.ToString(System.Convert.ToInt64(parts[1]) + 1);
                }
                catch (Exception ex)
                {
                    // Callers get this literal string instead of an exception, so they must check
                    // for it before using the result as a bh.
                    return "return_error";
                }
            
        }
    }
}
