/*
 * Reads and writes stock-out records in an Access database through OleDb. The records are a header
 * table, ChuKuRec, and a line table, ChuKuRecDetail, whose ChuKuRecBh column points back to a
 * header's bh. Callers get the next code from getBh or getBhChuKuDetail, insert the header and its
 * lines, and later change the header's state through updateChuKuState. Each method builds its own
 * connection from Common.cnAccess, so no state is shared between calls. Errors never escape:
 * writes report false, reads return null and the code generators return "return_error".
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

using QuateVex.common;
using QuateVex.inter;

namespace QuateVex.AccessDal
{
    public class ChuKuAccDal : IChuKu
    {
        public string getBh()
        {
            DataSet ds;
            string searchResult;
            string[] searchResultArr;
            try
            {
                // Takes the code of the row with the highest id, which is not necessarily the code
                // with the highest number.
                ds = new QuateVex.AccessDal.BaseDal().getDataSetBySql("select top 1 bh from ChuKuRec order by id desc");
                // A null result from the helper starts numbering at 1, the same as an empty table.
                if (ds == null)
                {
                    return "ChuKuRec-1";
                }
                else
                {
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        return "ChuKuRec-1";
                    }
                    else
                    {
                        searchResult = ds.Tables[0].Rows[0][0].ToString();
                        // For example, "ChuKuRec-41" splits into "ChuKuRec" and "41", giving
                        // "ChuKuRec-42". A code with no '-' or with a non-numeric second part
                        // throws, and the catch turns that into "return_error".
                        searchResultArr = searchResult.Split(new char[] { '-' });
                        return "ChuKuRec-" + Convert.ToString(Convert.ToInt64(searchResultArr[1]) + 1);
                    }
                }
            }
            catch (Exception er)
            {
                return "return_error";
            }
        }
        public bool addChuKuRec(string bh,string ckType,string oper,DateTime cdate,string ckbh,DateTime zdate,string state,string shr,string des)//插入出库表
        {
            OleDbConnection cn = new OleDbConnection(QuateVex.common.Common.cnAccess);
            try
            {
                // OleDb binds parameters by position, not by name, so the Add calls below must
                // stay in the same order as the placeholders in the VALUES list.
                OleDbCommand cm = new OleDbCommand("insert into ChuKuRec(bh,CkType,oper,cdate,ckbh,zdate,state,shr,des) values(@bh,@CkType,@oper,@cdate,@ckbh,@zdate,@state,@shr,@des)", cn);
                cm.Parameters.AddWithValue("@bh", bh);
                cm.Parameters.AddWithValue("@CkType", ckType);
                cm.Parameters.AddWithValue("@oper", oper);
                // The type is set explicitly to Date because AddWithValue would infer DBTimeStamp
                // from a DateTime.
                cm.Parameters.Add("@cdate", OleDbType.Date);//这里要加
                cm.Parameters["@cdate"].Value = cdate;
                cm.Parameters.AddWithValue("@ckbh", ckbh);
                cm.Parameters.Add("@zdate", OleDbType.Date);//这里要加
                cm.Parameters["@zdate"].Value = zdate;
                cm.Parameters.AddWithValue("@state", state);
                cm.Parameters.AddWithValue("@shr", shr);
                cm.Parameters.AddWithValue("@des", des);
                // A null string argument leaves its parameter without a value, and the resulting
                // exception also ends as false.
                cn.Open();
                cm.ExecuteNonQuery();
                cn.Close();
                return true;
            }
            catch (Exception ex)
            {
                cn.Close();
                // Any failure, including a failed Open, is reported only as false.
                return false;
            }
        }
        public bool addChuKuDetail(string bh, string ChuKuRecBh, string ItemBh, string ItemName, 
            string CangWei, decimal Price, decimal num, string des)//插入出库详细
        {
            OleDbConnection cn = new OleDbConnection(QuateVex.common.Common.cnAccess);
            try
            {
                // Binding is positional here too. Reordering either the column list or the Add
                // calls shifts values into the wrong columns, such as price into num.
                OleDbCommand cm = new OleDbCommand("insert into ChuKuRecDetail(bh,ChuKuRecBh,ItemBh,ItemName,CangWei,price,num,des) values(@bh,@ChuKuRecBh,@ItemBh,@ItemName,@CangWei,@price,@num,@des)", cn);
                cm.Parameters.AddWithValue("@bh", bh);
                cm.Parameters.AddWithValue("@ChuKuRecBh", ChuKuRecBh);
                cm.Parameters.AddWithValue("@ItemBh", ItemBh);
                cm.Parameters.AddWithValue("@ItemName", ItemName);
                cm.Parameters.AddWithValue("@CangWei", CangWei);
                cm.Parameters.AddWithValue("@price", Price);
                cm.Parameters.AddWithValue("@num", num);
                cm.Parameters.AddWithValue("@des", des);
                cn.Open();
                cm.ExecuteNonQuery();
                cn.Close();
                return true;
            }
            catch (Exception ex)
            {
                cn.Close();
                return false;
            }
        }
        public bool updateChuKuState(string bh, string state, string shr)//修改出库表状态
        {
            OleDbConnection cn = new OleDbConnection(QuateVex.common.Common.cnAccess);
            try
            {
                // The Add order must follow state, shr, bh as they appear in the SQL. A bh that
                // matches no row still returns true, because the affected-row count is not
                // checked.
                OleDbCommand cm = new OleDbCommand("update ChuKuRec set state=@state,shr=@shr where bh=@bh",cn);
                cm.Parameters.AddWithValue("@state", state);
                cm.Parameters.AddWithValue("@shr", shr);
                cm.Parameters.AddWithValue("@bh", bh);
                cn.Open();
                cm.ExecuteNonQuery();
                cn.Close();
                return true;
            }
            catch (Exception ex)
            {
                cn.Close();
                return false;
            }
        }
        public DataTable getChuKuRecByDate(DateTime bd,DateTime ed)//根据出时间取出库
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(QuateVex.common.Common.cnAccess);
                // Both bounds are inclusive and filter on zdate, not cdate.
                OleDbCommand cm = new OleDbCommand("select * from ChuKuRec where zdate>=@bd and zdate<=@ed",cn);
                cm.Parameters.Add("@bd", OleDbType.Date);
                cm.Parameters["@bd"].Value = bd;
                cm.Parameters.Add("@ed", OleDbType.Date);
                cm.Parameters["@ed"].Value = ed;
                DataTable dt = new DataTable();
                // Fill opens and closes the connection itself, so no explicit Open is needed. No
                // matches gives an empty table, while null means the query failed.
                OleDbDataAdapter da = new OleDbDataAdapter(cm);
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        public DataTable getChuKuDetailByChuKuBh(string ChuKuBh)//根据出编号取出库详细
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(QuateVex.common.Common.cnAccess);
                OleDbCommand cm = new OleDbCommand("select * from ChuKuRecDetail where ChuKuRecBh=@ChuKuRecBh",cn);
                // Only an exact match on the header code returns lines.
                cm.Parameters.AddWithValue("@ChuKuRecBh", ChuKuBh);
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cm);
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        public string getBhChuKuDetail()
        {
            DataSet ds;
            string searchResult;
            string[] searchResultArr;
            try
            {
                // Uses the same scheme as getBh with the prefix "ChuKuDetail", so the latest
                // detail code must have the form prefix, dash, number.
                ds = new QuateVex.AccessDal.BaseDal().getDataSetBySql("select top 1 bh from ChuKuRecDetail order by id desc");
                if (ds == null)
                {
                    return "ChuKuDetail-1";
                }
                else
                {
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        return "ChuKuDetail-1";
                    }
                    else
                    {
                        searchResult = ds.Tables[0].Rows[0][0].ToString();
                        searchResultArr = searchResult.Split(new char[] { '-' });
                        return "ChuKuDetail-" + Convert.ToString(Convert.ToInt64(searchResultArr[1]) + 1);
                    }
                }
            }
            catch (Exception er)
            {
                return "return_error";
            }
        }
        public DataTable getChuKuByDateOper(DateTime bd, DateTime ed, string oper)
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(QuateVex.common.Common.cnAccess);
                // The inner join leaves out headers whose ckbh matches no CangKu row. An empty
                // oper turns the LIKE into '%%', which matches every non-null operator. TOP 20
                // comes with no ORDER BY, so which 20 rows return is up to the engine.
                OleDbCommand cm = new OleDbCommand("select  top 20 a.bh,a.CkType,a.oper,a.cdate,a.zdate,a.des,b.name from ChuKuRec a inner join CangKu b on a.ckbh=b.bh  where a.zdate>=@bd and a.zdate<=@ed and a.oper like '%'+@oper+'%' and a.state='已审核'", cn);
                cm.Parameters.Add("@bd", OleDbType.Date);
                cm.Parameters["@bd"].Value = bd;
                cm.Parameters.Add("@ed", OleDbType.Date);
                cm.Parameters["@ed"].Value = ed;
                // The position must follow bd, ed, oper, the order the placeholders appear in the
                // SQL.
                cm.Parameters.AddWithValue("@oper", oper);
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cm);
                da.Fill(dt);
                return dt;

            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Identical to getChuKuByDateOper except for the state value it filters on.
        /// </summary>
        public DataTable getChuKuByDateOper2(DateTime bd, DateTime ed, string oper)
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(QuateVex.common.Common.cnAccess);
                OleDbCommand cm = new OleDbCommand("select  top 20 a.bh,a.CkType,a.oper,a.cdate,a.zdate,a.des,b.name from ChuKuRec a inner join CangKu b on a.ckbh=b.bh  where a.zdate>=@bd and a.zdate<=@ed and a.oper like '%'+@oper+'%' and a.state='未审核'", cn);
                cm.Parameters.Add("@bd", OleDbType.Date);
                cm.Parameters["@bd"].Value = bd;
                cm.Parameters.Add("@ed", OleDbType.Date);
                cm.Parameters["@ed"].Value = ed;
                // The parameter order must again match bd, ed, oper as they appear in the query
                // text.
                cm.Parameters.AddWithValue("@oper", oper);
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cm);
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
