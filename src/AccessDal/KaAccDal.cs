/*
 * Reads and writes cards, card types, recharge records, card-type item setups and per-card package
 * items in an Access database through OleDb. Every method builds its own connection from the
 * shared string common.Common.cnAccess and runs one parameterized statement. Failure comes back as
 * a return value, not an exception: writes return false, reads return null, and key generators
 * return "return_error". The getNewBh family builds the next key from the bh of the row with the
 * highest id. Callers pass that key as bh to the matching add method. Each call commits on its
 * own, so a balance change and its recharge record are two separate writes.
 */
using System;
using System.Data;
using System.Data.OleDb;
using QuateVex.inter;

namespace QuateVex.AccessDal
{
    /// <summary>
    /// Implements IKa against Access tables Ka, KaType, KaRec, KaTypeSetup and KaTaoCanYe. The
    /// class holds no fields, so every call is independent of earlier ones.
    /// </summary>
    public class KaAccDal : IKa
    {
        /// <summary>
        /// 44.修改卡的余额
        /// </summary>
        /// <param name="bh"></param>
        /// <param name="je"></param>
        /// <returns></returns>
        public bool updateKaJe(string bh, decimal je)//update Ka set je=@je where bh=@bh
        {
            // The connection is declared before the try so the catch block can close it too.
            // Closing a connection that never opened does not throw.
            OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
            try
            {
                // OleDb binds parameters by the order they are added, not by name. So @je must be
                // added before @bh, matching their order in the statement.
                OleDbCommand cmd = new OleDbCommand("update Ka set je=@je where bh=@bh", cn);
                cmd.Parameters.AddWithValue("@je", je);
                cmd.Parameters.AddWithValue("@bh", bh);
                cn.Open();
                // The affected-row count is ignored, so true is returned even when no card has
                // this bh. je replaces the stored balance rather than adding to it, so the caller
                // supplies the already computed new balance.
                cmd.ExecuteNonQuery();
                cn.Close();
                return true;
            }
            catch (Exception e)
            {
                cn.Close();
                return false;
            }
        }

        /// <summary>
        /// 42.根据客户编号查找卡
        /// </summary>
        /// <param name="CusBh"></param>
        /// <returns></returns>
        public DataTable getKaByCusBh(string CusBh)//select * from Ka where CusBh=@CusBh
        {
            try
            {
                // No explicit Open is needed here: Fill opens the closed connection itself and
                // closes it again when done.
                OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
                OleDbCommand cmd = new OleDbCommand("select * from Ka where CusBh=@CusBh", cn);
                cmd.Parameters.AddWithValue("@CusBh", CusBh);
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                // A bh with no matching card yields an empty table, while any error yields null.
                // Callers must check for both.
                da.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// 29.卡的管理.编号
        /// </summary>
        /// <returns></returns>
        public string getNewBh()
        {
            try
            {
                BaseDal dal = new BaseDal();
                DataSet ds;
                // "top 1 … order by id desc" picks the most recently inserted row by id, not the
                // largest bh. The new number continues from whatever that row holds.
                ds = dal.getDataSetBySql("select top 1 bh from Ka order by id desc");
                // A null DataSet from BaseDal is treated the same as an empty table, and numbering
                // starts at 1.
                if (ds == null)
                {
                    return "Ka-1";
                }
                else
                {
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        return "Ka-1";
                    }
                    else
                    {
                        string bh = ds.Tables[0].Rows[0][0].ToString();
                        // Example: "Ka-41" splits into "Ka" and "41", and 41 + 1 gives "Ka-42". A
                        // bh without '-' makes strs[1] throw, and a non-numeric suffix makes
                        // Convert.ToInt64 throw. Both land in the catch and return "return_error".
                        string[] strs = bh.Split('-');
                        return "Ka-" + (Convert.ToInt64(strs[1]) + 1).ToString();
                    }
                }
            }
            catch (Exception e)
            {
                return "return_error";
            }
        }

        /// <summary>
        /// 30.卡的管理.添加
        /// </summary>
        /// <returns></returns>
        public bool addKa(string bh, string kno, string name, string pwd, string pz, DateTime fdate, string jsr, string bm, string KType, decimal price, decimal je, DateTime qx, string gw, string kstate, string des)//insert into Ka(bh,kno,name,pwd,pz,fdate,jsr,bm,KType,price,je,qx,gw,kstate,des) values(@bh,@kno,@name,@pwd,@pz,@fdate,@jsr,@bm,@KType,@price,@je,@qx,@gw,@kstate,@des)
        {
            OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
            try
            {
                // The fifteen values are added in exactly the column order of the VALUES list,
                // because OleDb matches them by position.
                OleDbCommand cmd = new OleDbCommand("insert into Ka(bh,kno,name,pwd,pz,fdate,jsr,bm,KType,price,je,qx,gw,kstate,des) values(@bh,@kno,@name,@pwd,@pz,@fdate,@jsr,@bm,@KType,@price,@je,@qx,@gw,@kstate,@des)", cn);
                cmd.Parameters.AddWithValue("@bh", bh);
                cmd.Parameters.AddWithValue("@kno", kno);
                cmd.Parameters.AddWithValue("@name", name);
                cmd.Parameters.AddWithValue("@pwd", pwd);
                cmd.Parameters.AddWithValue("@pz", pz);
                // fdate is declared as OleDbType.Date explicitly instead of letting AddWithValue
                // infer the type from DateTime, so it reaches Access as a date column value.
                cmd.Parameters.Add("@fdate", OleDbType.Date);
                cmd.Parameters["@fdate"].Value = fdate;
                cmd.Parameters.AddWithValue("@jsr", jsr);
                cmd.Parameters.AddWithValue("@bm", bm);
                cmd.Parameters.AddWithValue("@KType", KType);
                cmd.Parameters.AddWithValue("@price", price);
                cmd.Parameters.AddWithValue("@je", je);
                // qx gets the same explicit Date typing as fdate. It must still sit between @je
                // and @gw in the add order.
                cmd.Parameters.Add("@qx", OleDbType.Date);
                cmd.Parameters["@qx"].Value = qx;
                cmd.Parameters.AddWithValue("@gw", gw); 
                cmd.Parameters.AddWithValue("@kstate", kstate);
                cmd.Parameters.AddWithValue("@des", des);
                cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();
                return true;
            }
            catch (Exception e)
            {
                cn.Close();
                return false;
            }
        }

        /// <summary>
        /// 34.卡类别的编号
        /// </summary>
        /// <returns></returns>
        public string getNewBhKaType()
        {
            try
            {
                BaseDal dal = new BaseDal();
                DataSet ds;
                // Same numbering scheme as getNewBh, on table KaType with prefix "KaType-".
                // Example: last bh "KaType-9" returns "KaType-10"; an empty table returns
                // "KaType-1".
                ds = dal.getDataSetBySql("select top 1 bh from KaType order by id desc");
                if (ds == null)
                {
                    return "KaType-1";
                }
                else
                {
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        return "KaType-1";
                    }
                    else
                    {
                        string bh = ds.Tables[0].Rows[0][0].ToString();
                        string[] strs = bh.Split('-');
                        return "KaType-" + (Convert.ToInt64(strs[1]) + 1).ToString();
                    }
                }
            }
            catch (Exception e)
            {
                return "return_error";
            }
        }

        /// <summary>
        /// 36.卡类别的添加
        /// </summary>
        /// <param name="bh"></param>
        /// <param name="KaTypeName"></param>
        /// <param name="KaName"></param>
        /// <param name="JpDc"></param>
        /// <param name="yxq"></param>
        /// <param name="price"></param>
        /// <param name="des"></param>
        /// <returns></returns>
        public bool addKaType(string bh, string KaTypeName, string KaName, decimal JpDc, int yxq, decimal price, string des)//insert into KaType(bh,KaTypeName,KaName,JpDc,yxq,price,des) values(@bh,@KaTypeName,@KaName,@JpDc,@yxq,@price,@des)
        {
            OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
            try
            {
                // JpDc and price are passed as decimal and yxq as int. Their add order must follow
                // the column list bh, KaTypeName, KaName, JpDc, yxq, price, des.
                OleDbCommand cmd = new OleDbCommand("insert into KaType(bh,KaTypeName,KaName,JpDc,yxq,price,des) values(@bh,@KaTypeName,@KaName,@JpDc,@yxq,@price,@des)", cn);
                cmd.Parameters.AddWithValue("@bh", bh);
                cmd.Parameters.AddWithValue("@KaTypeName", KaTypeName);
                cmd.Parameters.AddWithValue("@KaName", KaName);
                cmd.Parameters.AddWithValue("@JpDc", JpDc);
                cmd.Parameters.AddWithValue("@yxq", yxq);
                cmd.Parameters.AddWithValue("@price", price);
                cmd.Parameters.AddWithValue("@des", des);
                cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();
                return true;
            }
            catch (Exception e)
            {
                cn.Close();
                return false;
            }
        }

        /// <summary>
        /// 37.卡类别的删除.
        /// </summary>
        /// <returns></returns>
        public bool deleteKaType(string bh)
        {
            OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
            try
            {
                // Only the KaType row with this bh is removed. KaTypeSetup rows whose KaTypeBh
                // points at it, and cards already issued with that type, are not touched by this
                // statement.
                OleDbCommand cmd = new OleDbCommand("delete from KaType where bh=@bh", cn);
                cmd.Parameters.AddWithValue("@bh", bh);
                cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();
                return true;
            }
            catch (Exception e)
            {
                cn.Close();
                return false;
            }
        }

        /// <summary>
        /// 38.卡类别的查询
        /// </summary>
        /// <returns></returns>
        public DataTable getKaType()//select * from KaType 
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
                // Returns every KaType row. The statement has no ORDER BY, so row order is
                // whatever Access returns.
                OleDbCommand cmd = new OleDbCommand("select * from KaType", cn);
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// 39.卡充值的添加编号
        /// </summary>
        /// <returns></returns>
        public string getNewBhKaRec()
        {
            try
            {
                BaseDal dal = new BaseDal();
                DataSet ds;
                // Same numbering scheme on KaRec with prefix "KaRec-". Example: last bh
                // "KaRec-120" gives "KaRec-121".
                ds = dal.getDataSetBySql("select top 1 bh from KaRec order by id desc");
                if (ds == null)
                {
                    return "KaRec-1";
                }
                else
                {
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        return "KaRec-1";
                    }
                    else
                    {
                        string bh = ds.Tables[0].Rows[0][0].ToString();
                        string[] strs = bh.Split('-');
                        return "KaRec-" + (Convert.ToInt64(strs[1]) + 1).ToString();
                    }
                }
            }
            catch (Exception e)
            {
                return "return_error";
            }
        }

        /// <summary>
        /// 41.卡充值记录的添加
        /// </summary>
        /// <param name="bh"></param>
        /// <param name="zdate"></param>
        /// <param name="oper"></param>
        /// <param name="KaNo"></param>
        /// <param name="KaType"></param>
        /// <param name="vname"></param>
        /// <param name="bje"></param>
        /// <param name="zje"></param>
        /// <param name="yje"></param>
        /// <param name="bnum"></param>
        /// <param name="ynum"></param>
        /// <param name="gw"></param>
        /// <param name="state"></param>
        /// <param name="shr"></param>
        /// <param name="des"></param>
        /// <returns></returns>
        public bool addKaRec(string bh, DateTime zdate, string oper, string KaNo, string KaType, string vname, decimal bje, decimal zje, decimal yje, decimal bnum, decimal ynum, string gw, string state, string shr, string des)//insert into KaRec(bh,zdate,oper,KaNo,KaType,vname,bje,zje,yje,bnum,ynum,gw,state,shr,des) values(@bh,@zdate,@oper,@KaNo,@KaType,@vname,@bje,@zje,@yje,@bnum,@ynum,@gw,@state,@shr,@des)
        {
            OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
            try
            {
                // This only inserts the recharge record. The card's je in Ka is not changed here,
                // so a recharge also needs updateKaJe or updateKaJeByKNo. The amounts bje, zje and
                // yje and the counts bnum and ynum are stored exactly as passed, with nothing
                // computed from them.
                OleDbCommand cmd = new OleDbCommand("insert into KaRec(bh,zdate,oper,KaNo,KaType,vname,bje,zje,yje,bnum,ynum,gw,state,shr,des) values(@bh,@zdate,@oper,@KaNo,@KaType,@vname,@bje,@zje,@yje,@bnum,@ynum,@gw,@state,@shr,@des)", cn);
                cmd.Parameters.AddWithValue("@bh", bh);
                // zdate is typed as OleDbType.Date, like the date columns in addKa. It stays
                // second in the add order, matching the column list.
                cmd.Parameters.Add("@zdate", OleDbType.Date);
                cmd.Parameters["@zdate"].Value = zdate;
                cmd.Parameters.AddWithValue("@oper", oper);
                cmd.Parameters.AddWithValue("@KaNo", KaNo);
                cmd.Parameters.AddWithValue("@KaType", KaType);
                cmd.Parameters.AddWithValue("@vname", vname);
                cmd.Parameters.AddWithValue("@bje", bje);
                cmd.Parameters.AddWithValue("@zje", zje);
                cmd.Parameters.AddWithValue("@yje", yje);
                cmd.Parameters.AddWithValue("@bnum", bnum);
                cmd.Parameters.AddWithValue("@ynum", ynum);
                cmd.Parameters.AddWithValue("@gw", gw);
                cmd.Parameters.AddWithValue("@state", state);
                cmd.Parameters.AddWithValue("@shr", shr);
                cmd.Parameters.AddWithValue("@des", des);
                cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();
                return true;
            }
            catch (Exception e)
            {
                cn.Close();
                return false;
            }
        }

        /// <summary>
        /// 43.删除充值记录，终止卡充值
        /// </summary>
        /// <param name="bh"></param>
        /// <returns></returns>
        public bool deleteKaRec(string bh)//delete from KaRec where bh=@bh
        {
            OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
            try
            {
                // Deletes only the recharge record with this bh. Any balance already written to Ka
                // by the caller is not reversed here.
                OleDbCommand cmd = new OleDbCommand("delete from KaRec where bh=@bh", cn);
                cmd.Parameters.AddWithValue("@bh", bh);
                cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();
                return true;
            }
            catch (Exception e)
            {
                cn.Close();
                return false;
            }
        }

        /// <summary>
        /// 45.根据卡面编号查找卡
        /// </summary>
        /// <param name="kno"></param>
        /// <returns></returns>
        public DataTable getKaByKNo(string kno)//select * from Ka where kno like '%'+@kno+'%'
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
                // The value is wrapped in '%' inside the SQL, giving a substring match. Example:
                // "12" matches kno "A123" and "120". An empty string becomes '%%' and returns
                // every card.
                OleDbCommand cmd = new OleDbCommand("select * from Ka where kno like '%'+@kno+'%'", cn);
                cmd.Parameters.AddWithValue("@kno", kno);
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// 46.根据卡面编号查找卡2
        /// </summary>
        /// <param name="kno"></param>
        /// <returns></returns>
        public DataTable getKaByKNo2(string kno)//select * from Ka where kno like @kno
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
                // The value is used as the LIKE pattern as-is. Callers add their own wildcards,
                // and a value without wildcards behaves as an exact match.
                OleDbCommand cmd = new OleDbCommand("select * from Ka where kno like @kno", cn);
                cmd.Parameters.AddWithValue("@kno", kno);
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// 47.根据车牌照查找卡
        /// </summary>
        /// <param name="pz"></param>
        /// <returns></returns>
        public DataTable getKaByPz(string pz)//select * from Ka where pz like '%'+@pz+'%'
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
                // Substring match on pz, built the same way as getKaByKNo. An empty pz returns all
                // cards.
                OleDbCommand cmd = new OleDbCommand("select * from Ka where pz like '%'+@pz+'%'", cn);
                cmd.Parameters.AddWithValue("@pz", pz);
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// 48.根据卡面编号修改卡余额
        /// </summary>
        /// <param name="kno"></param>
        /// <param name="je"></param>
        /// <returns></returns>
        public bool updateKaJeByKNo(string kno, decimal je)//update Ka set je=@je where kno=@kno
        {
            OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
            try
            {
                // Unlike the kno searches, this is an exact match. Every card whose kno equals the
                // value gets the new balance, and true is returned even if none matched.
                OleDbCommand cmd = new OleDbCommand("update Ka set je=@je where kno=@kno", cn);
                cmd.Parameters.AddWithValue("@je", je);
                cmd.Parameters.AddWithValue("@kno", kno);
                
                cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();
                return true;
            }
            catch (Exception e)
            {
                cn.Close();
                return false;
            }
        }

        /// <summary>
        /// 49.根据名称查找卡
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DataTable getKaByName(string name)
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
                // Substring match on the card name. An empty name matches every row.
                OleDbCommand cmd = new OleDbCommand("select * from Ka where name like '%'+@name+'%'", cn);
                cmd.Parameters.AddWithValue("@name", name);
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// 50.根据 编号更新卡的状态
        /// </summary>
        /// <param name="kstate"></param>
        /// <param name="bh"></param>
        /// <returns></returns>
        public bool updateKaStateByBh(string kstate, string bh)//update Ka set kstate=@kstate where bh=@bh
        {
            OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
            try
            {
                // The parameter order kstate then bh matches both the SET and WHERE placeholders.
                // Reversing the two adds would swap the values silently.
                OleDbCommand cmd = new OleDbCommand("update Ka set kstate=@kstate where bh=@bh ", cn);
                cmd.Parameters.AddWithValue("@kstate", kstate);
                cmd.Parameters.AddWithValue("@bh", bh);
                cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();
                return true;
            }
            catch (Exception e)
            {
                cn.Close();
                return false;
            }
        }

        /// <summary>
        /// 72.根据卡面编号查询卡充值的历史
        /// </summary>
        /// <param name="KaNo"></param>
        /// <returns></returns>
        public DataTable getKaRecByKNo(string KaNo)//select * from KaRec where KaNo like @KaNo
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
                // The pattern is passed without added wildcards, so the caller decides between
                // exact and partial matching. The result is every KaRec row whose KaNo fits.
                OleDbCommand cmd = new OleDbCommand("select * from KaRec where KaNo like @KaNo", cn);
                cmd.Parameters.AddWithValue("@KaNo", KaNo);
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// 73.根据卡面编号更新卡的密码
        /// </summary>
        /// <param name="pwd"></param>
        /// <param name="kno"></param>
        /// <returns></returns>
        public bool updateKaPwdByKNo(string pwd, string kno)//update Ka set pwd=@pwd where kno=@kno
        {
            OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
            try
            {
                // pwd is written exactly as given, for every card whose kno equals the value. True
                // is returned even when no card matched.
                OleDbCommand cmd = new OleDbCommand("update Ka set pwd=@pwd where kno=@kno ", cn);
                cmd.Parameters.AddWithValue("@pwd", pwd);
                cmd.Parameters.AddWithValue("@kno", kno);
                cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();
                return true;
            }
            catch (Exception e)
            {
                cn.Close();
                return false;
            }
        }

        /// <summary>
        /// 74.根据卡类型名称查询卡类别
        /// </summary>
        /// <param name="KaTypeName"></param>
        /// <returns></returns>
        public DataTable getKaTypeByKaTypeName(string KaTypeName)//select * from KaType where KaTypeName =@KaTypeName
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
                // Exact match on KaTypeName. This differs from getKaTypeByKaTypeName2, which
                // matches substrings.
                OleDbCommand cmd = new OleDbCommand("select * from KaType where KaTypeName =@KaTypeName", cn);
                cmd.Parameters.AddWithValue("@KaTypeName", KaTypeName);
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// 3.根据卡类型名称和卡的名称查询卡类别
        /// </summary>
        /// <param name="KaTypeName"></param>
        /// <param name="KaName"></param>
        /// <returns></returns>
        public DataTable getKaTypeByKaTypeNameAndKaName(string KaTypeName, string KaName)//select * from KaType where KaTypeName=@KaTypeName and  KaName=@KaName
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
                // Both conditions must hold, so only types whose KaTypeName and KaName both equal
                // the arguments are returned.
                OleDbCommand cmd = new OleDbCommand("select * from KaType where KaTypeName =@KaTypeName and KaName=@KaName", cn);
                cmd.Parameters.AddWithValue("@KaTypeName", KaTypeName);
                cmd.Parameters.AddWithValue("@KaName", KaName);    
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// 75.根据卡类型名称 查询卡类别
        /// </summary>
        /// <param name="KaTypeName"></param>
        /// <returns></returns>
        public DataTable getKaTypeByKaTypeName2(string KaTypeName)//select * from KaType where KaTypeName like '%'+@KaTypeName+'%'
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
                // Substring match on KaTypeName. Example: "VIP" matches "VIP Gold" and "Old VIP".
                // An empty value returns all types.
                OleDbCommand cmd = new OleDbCommand("select * from KaType where KaTypeName like '%'+@KaTypeName+'%'", cn);
                cmd.Parameters.AddWithValue("@KaTypeName", KaTypeName);
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// 套餐卡类型查询
        /// </summary>
        /// <returns></returns>
        public DataTable getKaTypeTaoCan()
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
                // The LIKE pattern is a fixed type name with no wildcard, so only types whose
                // KaTypeName equals it exactly are returned.
                OleDbCommand cmd = new OleDbCommand("select * from KaType where KaTypeName like '套餐卡'", cn);
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// 卡类型设置编号
        /// </summary>
        /// <returns></returns>
        public string getNewBhKaTypeSetup()
        {
            try
            {
                BaseDal dal = new BaseDal();
                DataSet ds;
                // Same numbering scheme on KaTypeSetup. The split still yields two parts because
                // the prefix itself has no '-': "KaTypeSetup-7" gives "KaTypeSetup-8".
                ds = dal.getDataSetBySql("select top 1 bh from KaTypeSetup order by id desc");
                if (ds == null)
                {
                    return "KaTypeSetup-1";
                }
                else
                {
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        return "KaTypeSetup-1";
                    }
                    else
                    {
                        string bh = ds.Tables[0].Rows[0][0].ToString();
                        string[] strs = bh.Split('-');
                        return "KaTypeSetup-" + (Convert.ToInt64(strs[1]) + 1).ToString();
                    }
                }
            }
            catch (Exception e)
            {
                return "return_error";
            }
        }

        /// <summary>
        /// 2.卡类型设置添加
        /// </summary>
        /// <param name="bh"></param>
        /// <param name="KaTypeBh"></param>
        /// <param name="ItemBh"></param>
        /// <param name="num"></param>
        /// <param name="price"></param>
        /// <param name="sf"></param>
        /// <param name="des"></param>
        /// <returns></returns>
        public bool addKaTypeSetup(string bh, string KaTypeBh, string ItemBh, decimal num, decimal price, decimal sf, string des)
        {
            OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
            try
            {
                // Adds one item line to a card type. KaTypeBh links it to a KaType row and ItemBh
                // names the item; num, price and sf are stored as given.
                OleDbCommand cmd = new OleDbCommand("insert into KaTypeSetup(bh,KaTypeBh,ItemBh,num,price,sf,des) values(@bh,@KaTypeBh,@ItemBh,@num,@price,@sf,@des)", cn);
                cmd.Parameters.AddWithValue("@bh", bh);
                cmd.Parameters.AddWithValue("@KaTypeBh", KaTypeBh);
                cmd.Parameters.AddWithValue("@ItemBh", ItemBh);
                cmd.Parameters.AddWithValue("@num", num);
                cmd.Parameters.AddWithValue("@price", price);
                cmd.Parameters.AddWithValue("@sf", sf);
                cmd.Parameters.AddWithValue("@des", des);
                cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();
                return true;
            }
            catch (Exception e)
            {
                cn.Close();
                return false;
            }
        }

        /// <summary>
        /// 修改出售的卡类型的金额
        /// </summary>
        /// <param name="JpDc"></param>
        /// <param name="yxq"></param>
        /// <param name="price"></param>
        /// <param name="des"></param>
        /// <param name="bh"></param>
        /// <returns></returns>
        public bool updateKaType2(decimal JpDc, int yxq, decimal price, string des, string bh)
        {
            OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
            try
            {
                // Only JpDc, yxq, price and des change; KaTypeName and KaName keep their stored
                // values. @bh is added last because it is the last placeholder in the statement.
                OleDbCommand cmd = new OleDbCommand("update KaType set JpDc=@JpDc,yxq=@yxq,price=@price,des=@des where bh=@bh", cn);
                cmd.Parameters.AddWithValue("@JpDc", JpDc);
                cmd.Parameters.AddWithValue("@yxq", yxq);
                cmd.Parameters.AddWithValue("@price", price);
                cmd.Parameters.AddWithValue("@des", des);
                cmd.Parameters.AddWithValue("@bh", bh);
                cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();
                return true;
            }
            catch (Exception e)
            {
                cn.Close();
                return false;
            }
        }

        /// <summary>
        /// 套餐卡项目卡的编号
        /// </summary>
        /// <returns></returns>
        public string getNewBhKaTaoCanYe()
        {
            try
            {
                BaseDal dal = new BaseDal();
                DataSet ds;
                // Same numbering scheme on KaTaoCanYe. Example: "KaTaoCanYe-3" gives
                // "KaTaoCanYe-4"; an empty table or a null DataSet gives "KaTaoCanYe-1".
                ds = dal.getDataSetBySql("select top 1 bh from KaTaoCanYe order by id desc");
                if (ds == null)
                {
                    return "KaTaoCanYe-1";
                }
                else
                {
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        return "KaTaoCanYe-1";
                    }
                    else
                    {
                        string bh = ds.Tables[0].Rows[0][0].ToString();
                        string[] strs = bh.Split('-');
                        return "KaTaoCanYe-" + (Convert.ToInt64(strs[1]) + 1).ToString();
                    }
                }
            }
            catch (Exception e)
            {
                return "return_error";
            }
        }

        /// <summary>
        /// 卡项目的添加
        /// </summary>
        /// <param name="bh"></param>
        /// <param name="KaBh"></param>
        /// <param name="ItemBh"></param>
        /// <param name="num"></param>
        /// <param name="price"></param>
        /// <param name="des"></param>
        /// <returns></returns>
        public bool addKaTaoCanYe(string bh, string KaBh, string ItemBh, decimal num, decimal price, string des)
        {
            OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
            try
            {
                // Adds one package item line to a single card. KaBh links it to the card and num
                // holds the starting count that downKaTaoCanYeByItemBh later reduces.
                OleDbCommand cmd = new OleDbCommand("insert into KaTaoCanYe(bh,KaBh,ItemBh,num,price,des) values(@bh,@KaBh,@ItemBh,@num,@price,@des)", cn);
                cmd.Parameters.AddWithValue("@bh", bh);
                cmd.Parameters.AddWithValue("@KaBh", KaBh);
                cmd.Parameters.AddWithValue("@ItemBh", ItemBh);
                cmd.Parameters.AddWithValue("@num", num);
                cmd.Parameters.AddWithValue("@price", price);
                cmd.Parameters.AddWithValue("@des", des);
                cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();
                return true;
            }
            catch (Exception e)
            {
                cn.Close();
                return false;
            }
        }

        /// <summary>
        /// 根据卡类型编号查询卡卡类型设置
        /// </summary>
        /// <param name="KaTypeBh"></param>
        /// <returns></returns>
        public DataTable getKaTypeSetupByKaTypeBh(string KaTypeBh)
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
                // Returns all item setup lines of one card type, or an empty table if it has none.
                OleDbCommand cmd = new OleDbCommand("select * from KaTypeSetup where KaTypeBh = @KaTypeBh", cn);
                cmd.Parameters.AddWithValue("@KaTypeBh", KaTypeBh);
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// 根据卡类型编号查询卡卡类型
        /// </summary>
        /// <param name="bh"></param>
        /// <returns></returns>
        public DataTable getKaTypeByBh(string bh)
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
                // Looks up a card type by its generated bh key. It returns a table rather than a
                // single row, so callers read row 0 after checking the count.
                OleDbCommand cmd = new OleDbCommand("select * from KaType where bh=@bh", cn);
                cmd.Parameters.AddWithValue("@bh", bh);
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// 根据卡的编号查询卡项目
        /// </summary>
        /// <param name="KaBh"></param>
        /// <returns></returns>
        public DataTable getKaTaoCanYeByKaBh(string KaBh)
        {
            try
            {
                OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
                // Returns all package item lines of one card, matched exactly on KaBh.
                OleDbCommand cmd = new OleDbCommand("select * from KaTaoCanYe where KaBh=@KaBh", cn);
                cmd.Parameters.AddWithValue("@KaBh", KaBh);
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// 扣减卡项目余额
        /// </summary>
        /// <param name="num"></param>
        /// <param name="ItemBh"></param>
        /// <returns></returns>
        public bool downKaTaoCanYeByItemBh(decimal num, string ItemBh, string KaBh)
        {
            OleDbConnection cn = new OleDbConnection(common.Common.cnAccess);
            try
            {
                // The subtraction runs inside the statement, so the current count does not need to
                // be read first. For example, num 5 minus 2 stores 3. Only the line of card KaBh
                // is reduced.
                OleDbCommand cmd = new OleDbCommand("update KaTaoCanYe set num=num-@num where ItemBh =@ItemBh and KaBh=@KaBh", cn);
                // The adds must follow the placeholder order num, ItemBh, KaBh. Nothing in the
                // statement stops the count from going below zero: 2 minus 5 stores -3. If no line
                // matches ItemBh and KaBh together, nothing changes and true is still returned.
                cmd.Parameters.AddWithValue("@num", num);
                cmd.Parameters.AddWithValue("@ItemBh", ItemBh);
                cmd.Parameters.AddWithValue("@KaBh", KaBh);
                cn.Open();
                cmd.ExecuteNonQuery();
                cn.Close();
                return true;
            }
            catch (Exception e)
            {
                cn.Close();
                return false;
            }
        }
    }
}
