/*
 * Stores received-payment records in an Access database through OleDb: headers go in ShouKuanRec
 * and their lines in ShouKuanDetail, implementing IShouKuanRec. New numbers come from getNewBh and
 * getNewBhShouKuanDetail, which increment the numeric suffix of the newest row by id, and each
 * line's ShouKuanBh holds its header's bh. Each method opens its own connection from
 * Common.cnAccess and signals failure by returning false, null or "return_error" rather than
 * throwing. Reads filter by an inclusive zdate range, optionally narrowed by a substring of danwei
 * or oper.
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
    /// Has no fields, so every call is independent of the others.
    /// </summary>
    public class ShouKuanAccDal : IShouKuanRec
    {
        /// <summary>
        /// Inserts one header with all twenty-one columns; zdate is typed as OleDbType.Date, and
        /// the other columns infer their type from the value. Returns false on any exception.
        /// </summary>
        public bool addShouKuanRec(string bh, DateTime zdate, string oper, string jbr, string ztype, string danwei, string bz, string bank, string acc, decimal je, decimal mf, string FpType, string FpHao, string JsType, string JsAcc, string ZpHao, string PzHao, string ysdh, string state, string shr, string des)
        {
            OleDbConnection conn = new OleDbConnection(Common.cnAccess);
            try
            {
                // Binding is positional, so the Add sequence must match the values list exactly;
                // inserting a new column in only one of the two lists would shift every later
                // value.
                OleDbCommand cmd = new OleDbCommand("insert into ShouKuanRec(bh,zdate,oper,jbr,ztype,danwei,bz,bank,acc,je,mf,FpType,FpHao,JsType,JsAcc,ZpHao,PzHao,ysdh,state,shr,des) values(@bh,@zdate,@oper,@jbr,@ztype,@danwei,@bz,@bank,@acc,@je,@mf,@FpType,@FpHao,@JsType,@JsAcc,@ZpHao,@PzHao,@ysdh,@state,@shr,@des)", conn);
                cmd.Parameters.AddWithValue("@bh", bh);
                cmd.Parameters.Add("@zdate", OleDbType.Date);
                cmd.Parameters["@zdate"].Value = zdate;
                cmd.Parameters.AddWithValue("@oper", oper);
                cmd.Parameters.AddWithValue("@jbr", jbr);
                cmd.Parameters.AddWithValue("@ztype", ztype);
                cmd.Parameters.AddWithValue("@danwei", danwei);
                cmd.Parameters.AddWithValue("@bz", bz);
                cmd.Parameters.AddWithValue("@bank", bank);
                cmd.Parameters.AddWithValue("@acc", acc);
                cmd.Parameters.AddWithValue("@je", je);
                cmd.Parameters.AddWithValue("@mf", mf);
                cmd.Parameters.AddWithValue("@FpType", FpType);
                cmd.Parameters.AddWithValue("@FpHao", FpHao);
                cmd.Parameters.AddWithValue("@JsType", JsType);
                cmd.Parameters.AddWithValue("@JsAcc", JsAcc);
                cmd.Parameters.AddWithValue("@ZpHao", ZpHao);
                cmd.Parameters.AddWithValue("@PzHao", PzHao);
                cmd.Parameters.AddWithValue("@ysdh", ysdh);
                cmd.Parameters.AddWithValue("@state", state);
                cmd.Parameters.AddWithValue("@shr", shr);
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
        /// Inserts one payment line tied to its header through ShouKuanBh. The amounts DjJe, ys, ss
        /// and ms are stored as given, with no check of how they relate to each other.
        /// </summary>
        public bool addShouKuanDetail(string bh, string ShouKuanBh, string DjType, string DjBh, DateTime DjDate, decimal DjJe, decimal ys, decimal ss, decimal ms, string des)
        {
            OleDbConnection conn = new OleDbConnection(Common.cnAccess);
            try
            {
                OleDbCommand cmd = new OleDbCommand("insert into ShouKuanDetail(bh,ShouKuanBh,DjType,DjBh,DjDate,DjJe,ys,ss,ms,des) values(@bh,@ShouKuanBh,@DjType,@DjBh,@DjDate,@DjJe,@ys,@ss,@ms,@des)", conn);
                cmd.Parameters.AddWithValue("@bh", bh);
                cmd.Parameters.AddWithValue("@ShouKuanBh", ShouKuanBh);
                cmd.Parameters.AddWithValue("@DjType", DjType);
                cmd.Parameters.AddWithValue("@DjBh", DjBh);
                // DjDate is typed explicitly as a Date, like zdate in the header insert, instead
                // of the timestamp type AddWithValue would infer.
                cmd.Parameters.Add("@DjDate", OleDbType.Date);
                cmd.Parameters["@DjDate"].Value = DjDate;
                cmd.Parameters.AddWithValue("@DjJe", DjJe);
                cmd.Parameters.AddWithValue("@ys", ys);
                cmd.Parameters.AddWithValue("@ss", ss);
                cmd.Parameters.AddWithValue("@ms", ms);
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
        /// The method takes bh first, but the Add calls follow the SQL order of state, shr, bh,
        /// which is what positional binding needs. A bh that matches no row still returns true.
        /// </summary>
        public bool updateShouKuanState(string bh, string state, string shr)
        {
            OleDbConnection conn = new OleDbConnection(Common.cnAccess);
            try
            {
                OleDbCommand cmd = new OleDbCommand("update ShouKuanRec set state=@state,shr=@shr where bh=@bh", conn);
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
        /// Returns all columns for headers whose zdate lies between bd and ed inclusive, including
        /// the time part. Returns null on error.
        /// </summary>
        public DataTable getShouKuanRecByDate(DateTime bd, DateTime ed)
        {
            try
            {
                OleDbConnection conn = new OleDbConnection(Common.cnAccess);
                OleDbCommand cmd = new OleDbCommand("select * from ShouKuanRec where zdate>=@bd and zdate<=@ed", conn);
                cmd.Parameters.Add("@bd", OleDbType.Date);
                cmd.Parameters["@bd"].Value = bd;
                cmd.Parameters.Add("@ed", OleDbType.Date);
                cmd.Parameters["@ed"].Value = ed;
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
        /// Matches ShouKuanBh exactly; an unknown header number gives an empty table, while null
        /// signals an error.
        /// </summary>
        public DataTable getShouKuanDetailByShouKuanBh(string ShouKuanBh)
        {
            try
            {
                OleDbConnection conn = new OleDbConnection(Common.cnAccess);
                OleDbCommand cmd = new OleDbCommand("select * from ShouKuanDetail where ShouKuanBh=@ShouKuanBh", conn);
                cmd.Parameters.AddWithValue("@ShouKuanBh", ShouKuanBh);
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
        /// Example: if the newest row by id has bh "ShouKuanRec-9", the suffix 9 becomes 10 and the
        /// result is "ShouKuanRec-10". A null or empty result gives "ShouKuanRec-1", and a bh
        /// without a numeric part after '-' gives "return_error".
        /// </summary>
        public string getNewBh()
        {
            try
            {
                BaseDal dal = new BaseDal();
                DataSet ds = dal.getDataSetBySql("select top 1 bh from ShouKuanRec order by id desc");
                if (ds == null)
                {
                    return "ShouKuanRec-1";
                }
                else
                {
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        return "ShouKuanRec-1";
                    }
                    string oldBh = ds.Tables[0].Rows[0][0].ToString();
                    string[] s = oldBh.Split('-');
                    return "ShouKuanRec-" + Convert.ToString(Convert.ToInt64(s[1])+1);

                }
            }
            catch (Exception ex)
            {
                return "return_error";
            }                        
        }

        /// <summary>
        /// Uses the same numbering for ShouKuanDetail: "ShouKuanDetail-3" is followed by
        /// "ShouKuanDetail-4", and an empty table starts at "ShouKuanDetail-1".
        /// </summary>
        public string getNewBhShouKuanDetail()
        {
            try
            {
                BaseDal dal = new BaseDal();
                DataSet ds = dal.getDataSetBySql("select top 1 bh from ShouKuanDetail order by id desc");
                if (ds == null)
                {
                    return "ShouKuanDetail-1";
                }
                else
                {
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        return "ShouKuanDetail-1";
                    }
                    string oldBh = ds.Tables[0].Rows[0][0].ToString();
                    string[] s = oldBh.Split('-');
                    return "ShouKuanDetail-" + Convert.ToString(Convert.ToInt64(s[1]) + 1);

                }
            }
            catch (Exception ex)
            {
                return "return_error";
            }             
        }



        /// <summary>
        /// Unlike the order searches, this has no join, no row cap and no state filter. An empty
        /// danwei gives the pattern '%%' and so matches every non-null danwei in the range.
        /// </summary>
        public DataTable getShouKuanRecByDateDanWei(DateTime bd, DateTime ed, string danwei)
        {
            try
            {
                OleDbConnection conn = new OleDbConnection(Common.cnAccess);
                OleDbCommand cmd = new OleDbCommand("select * from ShouKuanRec where zdate>=@bd and zdate<=@ed and danwei like '%'+@danwei+'%'", conn);
                cmd.Parameters.Add("@bd", OleDbType.Date);
                cmd.Parameters["@bd"].Value = bd;
                cmd.Parameters.Add("@ed", OleDbType.Date);
                cmd.Parameters["@ed"].Value = ed;
                cmd.Parameters.AddWithValue("@danwei", danwei);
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

        public DataTable getShouKuanRecByDateOper(DateTime bd, DateTime ed, string oper)
        {
            try
            {
                OleDbConnection conn = new OleDbConnection(Common.cnAccess);
                OleDbCommand cmd = new OleDbCommand("select * from ShouKuanRec where zdate>=@bd and zdate<=@ed and oper like '%'+@oper+'%'", conn);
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
    }
}
