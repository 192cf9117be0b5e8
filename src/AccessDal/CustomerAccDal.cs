/*
 * Stores and reads customer records in an Access database through OLE DB, and hands out the next
 * customer number. Each method opens its own connection from Common.cnAccess, binds its arguments
 * as command parameters and runs one statement. Write methods return true or false, lookups return
 * a DataTable or null, and every exception is caught inside the method, so callers only ever see
 * these results. The two create/update pairs differ only in how VDate reaches the database: as a
 * typed DateTime or as text. New numbers come from getBh, which reads the most recently inserted
 * bh and adds one to its numeric part.
 */
using System;
using System.Data.OleDb;
using QuateVex.inter;
using QuateVex.common;
using System.Data;

namespace QuateVex.AccessDal
{
    public class CustomerAccDal : ICustomer
    {

        /// <summary>
        /// Inserts one Customer row with 24 columns and returns true once ExecuteNonQuery finishes.
        /// Any exception, such as the table refusing a duplicate bh or a value that does not fit
        /// its column, is swallowed, and the method returns false with no reason given.
        /// </summary>
        public bool createCustomer(string Bh, string Name, string CType, string Sq, string Addr, string Lxr, string Tel, string VType, string Mob, string Fax, string Sex, string Bank1, string Acc1, string Bank2, string Acc2, string Bank3, string Acc3, string Fzr, string PostCode, string Email, string Tx, string VBh, DateTime VDate, string Des)
        {
            OleDbConnection Conn = new OleDbConnection(Common.cnAccess);
            try
            {
                // The OLE DB provider binds parameters by position, not by name, so the Add calls
                // below must follow the order of the placeholders in this VALUES list.
                OleDbCommand Cmd = new OleDbCommand("insert into Customer(bh,Name,CType,Sq,Addr,Lxr,Tel,VType,Mob,Fax,Sex,Bank1,Acc1,Bank2,Acc2,Bank3,Acc3,Fzr,PostCode,Email,Tx,VBh,VDate,Des) values(@bh,@Name,@CType,@Sq,@Addr,@Lxr,@Tel,@VType,@Mob,@Fax,@Sex,@Bank1,@Acc1,@Bank2,@Acc2,@Bank3,@Acc3,@Fzr,@PostCode,@Email,@Tx,@VBh,@VDate,@Des)", Conn);
                Cmd.Parameters.AddWithValue("@bh", Bh);
                Cmd.Parameters.AddWithValue("@Name", Name);
                Cmd.Parameters.AddWithValue("@CType", CType);
                Cmd.Parameters.AddWithValue("@Sq", Sq);
                Cmd.Parameters.AddWithValue("@Addr", Addr);
                Cmd.Parameters.AddWithValue("@Lxr", Lxr);
                Cmd.Parameters.AddWithValue("@Tel", Tel);
                Cmd.Parameters.AddWithValue("@VType", VType);
                Cmd.Parameters.AddWithValue("@Mob", Mob);
                Cmd.Parameters.AddWithValue("@Fax", Fax);
                Cmd.Parameters.AddWithValue("@Sex", Sex);
                Cmd.Parameters.AddWithValue("@Bank1", Bank1);
                Cmd.Parameters.AddWithValue("@Acc1", Acc1);
                Cmd.Parameters.AddWithValue("@Bank2", Bank2);
                Cmd.Parameters.AddWithValue("@Acc2", Acc2);
                Cmd.Parameters.AddWithValue("@Bank3", Bank3);
                Cmd.Parameters.AddWithValue("@Acc3", Acc3);
                Cmd.Parameters.AddWithValue("@Fzr", Fzr);
                Cmd.Parameters.AddWithValue("@PostCode", PostCode);
                Cmd.Parameters.AddWithValue("@Email", Email);
                Cmd.Parameters.AddWithValue("@Tx", Tx);
                Cmd.Parameters.AddWithValue("@VBh", VBh);
                // VDate is added with an explicit OleDbType.Date rather than through AddWithValue,
                // so it does not take the type AddWithValue would infer from a DateTime.
                Cmd.Parameters.Add("@VDate",OleDbType.Date);
                Cmd.Parameters["@VDate"].Value=VDate;
                Cmd.Parameters.AddWithValue("@Des", Des);
                Conn.Open();
                Cmd.ExecuteNonQuery();
                Conn.Close();
                return true;
            }
            catch (Exception e)
            {
                // Close also runs when the failure happened before Open, since Close on a
                // connection that never opened does nothing. When the failure came after Open,
                // this line frees that connection.
                Conn.Close();
                return false;
            }
        }

        /// <summary>
        /// Overwrites every column except bh for the row whose bh matches. Bh comes last in the
        /// argument list to mirror the SQL. The affected-row count is ignored, so an unknown bh
        /// still returns true.
        /// </summary>
        public bool updateCustomer(string Name, string CType, string Sq, string Addr, string Lxr, string Tel, string VType, string Mob, string Fax, string Sex, string Bank1, string Acc1, string Bank2, string Acc2, string Bank3, string Acc3, string Fzr, string PostCode, string Email, string Tx, string VBh, DateTime VDate, string Des,string Bh)
        {
            OleDbConnection Conn = new OleDbConnection(Common.cnAccess);
            try
            {
                OleDbCommand Cmd = new OleDbCommand("update Customer set Name=@Name,CType=@CType,Sq=@Sq,Addr=@Addr,Lxr=@Lxr,Tel=@Tel,VType=@VType,Mob=@Mob,Fax=@Fax,Sex=@Sex,Bank1=@Bank1,Acc1=@Acc1,Bank2=@Bank2,Acc2=@Acc2,Bank3=@Bank3,Acc3=@Acc3,Fzr=@Fzr,PostCode=@PostCode,Email=@Email,Tx=@Tx,VBh=@VBh,VDate=@VDate,Des=@Des  where bh=@bh", Conn);
                Cmd.Parameters.AddWithValue("@Name", Name);
                Cmd.Parameters.AddWithValue("@CType", CType);
                Cmd.Parameters.AddWithValue("@Sq", Sq);
                Cmd.Parameters.AddWithValue("@Addr", Addr);
                Cmd.Parameters.AddWithValue("@Lxr", Lxr);
                Cmd.Parameters.AddWithValue("@Tel", Tel);
                Cmd.Parameters.AddWithValue("@VType", VType);
                Cmd.Parameters.AddWithValue("@Mob", Mob);
                Cmd.Parameters.AddWithValue("@Fax", Fax);
                Cmd.Parameters.AddWithValue("@Sex", Sex);
                Cmd.Parameters.AddWithValue("@Bank1", Bank1);
                Cmd.Parameters.AddWithValue("@Acc1", Acc1);
                Cmd.Parameters.AddWithValue("@Bank2", Bank2);
                Cmd.Parameters.AddWithValue("@Acc2", Acc2);
                Cmd.Parameters.AddWithValue("@Bank3", Bank3);
                Cmd.Parameters.AddWithValue("@Acc3", Acc3);
                Cmd.Parameters.AddWithValue("@Fzr", Fzr);
                Cmd.Parameters.AddWithValue("@PostCode", PostCode);
                Cmd.Parameters.AddWithValue("@Email", Email);
                Cmd.Parameters.AddWithValue("@Tx", Tx);
                Cmd.Parameters.AddWithValue("@VBh", VBh);
                Cmd.Parameters.Add("@VDate", OleDbType.Date);
                Cmd.Parameters["@VDate"].Value = VDate;
                Cmd.Parameters.AddWithValue("@Des", Des);
                // @bh is added last because the provider binds by position and the WHERE
                // placeholder is the last one in the text. Moving this line earlier would shift
                // every value into the wrong column.
                Cmd.Parameters.AddWithValue("@bh", Bh);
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
        /// 创建会员资料
        /// </summary>
        public bool createCustomer2(string Bh, string Name, string CType, string Sq, string Addr, string Lxr, string Tel, string VType, string Mob, string Fax, string Sex, string Bank1, string Acc1, string Bank2, string Acc2, string Bank3, string Acc3, string Fzr, string PostCode, string Email, string Tx, string VBh, string VDate, string Des)
        {
            OleDbConnection Conn = new OleDbConnection(Common.cnAccess);
            try
            {
                OleDbCommand Cmd = new OleDbCommand("insert into Customer(bh,Name,CType,Sq,Addr,Lxr,Tel,VType,Mob,Fax,Sex,Bank1,Acc1,Bank2,Acc2,Bank3,Acc3,Fzr,PostCode,Email,Tx,VBh,VDate,Des) values(@bh,@Name,@CType,@Sq,@Addr,@Lxr,@Tel,@VType,@Mob,@Fax,@Sex,@Bank1,@Acc1,@Bank2,@Acc2,@Bank3,@Acc3,@Fzr,@PostCode,@Email,@Tx,@VBh,@VDate,@Des)", Conn);
                Cmd.Parameters.AddWithValue("@bh", Bh);
                Cmd.Parameters.AddWithValue("@Name", Name);
                Cmd.Parameters.AddWithValue("@CType", CType);
                Cmd.Parameters.AddWithValue("@Sq", Sq);
                Cmd.Parameters.AddWithValue("@Addr", Addr);
                Cmd.Parameters.AddWithValue("@Lxr", Lxr);
                Cmd.Parameters.AddWithValue("@Tel", Tel);
                Cmd.Parameters.AddWithValue("@VType", VType);
                Cmd.Parameters.AddWithValue("@Mob", Mob);
                Cmd.Parameters.AddWithValue("@Fax", Fax);
                Cmd.Parameters.AddWithValue("@Sex", Sex);
                Cmd.Parameters.AddWithValue("@Bank1", Bank1);
                Cmd.Parameters.AddWithValue("@Acc1", Acc1);
                Cmd.Parameters.AddWithValue("@Bank2", Bank2);
                Cmd.Parameters.AddWithValue("@Acc2", Acc2);
                Cmd.Parameters.AddWithValue("@Bank3", Bank3);
                Cmd.Parameters.AddWithValue("@Acc3", Acc3);
                Cmd.Parameters.AddWithValue("@Fzr", Fzr);
                Cmd.Parameters.AddWithValue("@PostCode", PostCode);
                Cmd.Parameters.AddWithValue("@Email", Email);
                Cmd.Parameters.AddWithValue("@Tx", Tx);
                Cmd.Parameters.AddWithValue("@VBh", VBh);
                // VDate arrives here as a string, so AddWithValue sends it as text and the
                // database does the conversion for the VDate column. Text it cannot convert raises
                // an exception, and the method returns false.
                Cmd.Parameters.AddWithValue("@VDate", VDate);
                Cmd.Parameters.AddWithValue("@Des", Des);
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
        /// Same statement and parameter order as updateCustomer, except VDate is sent as text. Bh
        /// is again bound last to match the WHERE placeholder.
        /// </summary>
        public bool updateCustomer2(string Name, string CType, string Sq, string Addr, string Lxr, string Tel, string VType, string Mob, string Fax, string Sex, string Bank1, string Acc1, string Bank2, string Acc2, string Bank3, string Acc3, string Fzr, string PostCode, string Email, string Tx, string VBh, string VDate, string Des, string Bh)
        {
            OleDbConnection Conn = new OleDbConnection(Common.cnAccess);
            try
            {
                OleDbCommand Cmd = new OleDbCommand("update Customer set Name=@Name,CType=@CType,Sq=@Sq,Addr=@Addr,Lxr=@Lxr,Tel=@Tel,VType=@VType,Mob=@Mob,Fax=@Fax,Sex=@Sex,Bank1=@Bank1,Acc1=@Acc1,Bank2=@Bank2,Acc2=@Acc2,Bank3=@Bank3,Acc3=@Acc3,Fzr=@Fzr,PostCode=@PostCode,Email=@Email,Tx=@Tx,VBh=@VBh,VDate=@VDate,Des=@Des  where bh=@bh", Conn);
                Cmd.Parameters.AddWithValue("@Name", Name);
                Cmd.Parameters.AddWithValue("@CType", CType);
                Cmd.Parameters.AddWithValue("@Sq", Sq);
                Cmd.Parameters.AddWithValue("@Addr", Addr);
                Cmd.Parameters.AddWithValue("@Lxr", Lxr);
                Cmd.Parameters.AddWithValue("@Tel", Tel);
                Cmd.Parameters.AddWithValue("@VType", VType);
                Cmd.Parameters.AddWithValue("@Mob", Mob);
                Cmd.Parameters.AddWithValue("@Fax", Fax);
                Cmd.Parameters.AddWithValue("@Sex", Sex);
                Cmd.Parameters.AddWithValue("@Bank1", Bank1);
                Cmd.Parameters.AddWithValue("@Acc1", Acc1);
                Cmd.Parameters.AddWithValue("@Bank2", Bank2);
                Cmd.Parameters.AddWithValue("@Acc2", Acc2);
                Cmd.Parameters.AddWithValue("@Bank3", Bank3);
                Cmd.Parameters.AddWithValue("@Acc3", Acc3);
                Cmd.Parameters.AddWithValue("@Fzr", Fzr);
                Cmd.Parameters.AddWithValue("@PostCode", PostCode);
                Cmd.Parameters.AddWithValue("@Email", Email);
                Cmd.Parameters.AddWithValue("@Tx", Tx);
                Cmd.Parameters.AddWithValue("@VBh", VBh);
                Cmd.Parameters.AddWithValue("@VDate", VDate);
                Cmd.Parameters.AddWithValue("@Des", Des);
                Cmd.Parameters.AddWithValue("@bh", Bh);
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
        /// Returns at most 10 customers whose Name contains the given text, or null if anything
        /// throws.
        /// </summary>
        public System.Data.DataTable getCustomerByName(string Name)
        {
            try
            {
                OleDbConnection Conn = new OleDbConnection(Common.cnAccess);
                // The wildcards are joined to the parameter inside the SQL, so the caller passes
                // plain text. For example, "Li" becomes '%Li%'. An empty string becomes '%%',
                // which matches any non-null Name, still capped at 10.
                OleDbCommand Cmd = new OleDbCommand("select  top 10 * from Customer where Name like '%'+@Name+'%'", Conn);
                Cmd.Parameters.AddWithValue("@Name", Name);
                DataTable dt = new DataTable();
                // Fill opens the closed connection itself and closes it again, which is why this
                // method never calls Open or Close.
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
        /// Returns the rows whose bh equals the argument. The table is empty when nothing matches,
        /// and null only when the query throws.
        /// </summary>
        public DataTable getCustomerByBh(string bh)
        {
            try
            {
                OleDbConnection Conn = new OleDbConnection(Common.cnAccess);
                OleDbCommand Cmd = new OleDbCommand("select * from Customer where bh=@bh", Conn);
                Cmd.Parameters.AddWithValue("@bh", bh);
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
        /// Deletes rows by bh and returns true whether or not any row matched. It returns false
        /// only when the statement throws.
        /// </summary>
        public bool deleteCustomer(string bh)
        {
            OleDbConnection Conn = new OleDbConnection(Common.cnAccess);
            try
            {
                OleDbCommand Cmd = new OleDbCommand("delete from Customer where bh=@bh", Conn);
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
        /// Produces the next customer number by taking the bh of the row with the highest id and
        /// adding one to the part after the first '-'. When the query returns null or the table is
        /// empty, it returns "Customer-1".
        /// </summary>
        public string getBh()
        {
            try
            {
                BaseDal dal = new BaseDal();
                // The latest number is found by id order, not by the numeric part of bh, so the
                // result depends on the row inserted last.
                DataSet ds = dal.getDataSetBySql("select top 1 bh from Customer order by id desc");
                if (ds == null)
                {
                    return "Customer-1";
                }
                else
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        string temp = ds.Tables[0].Rows[0][0].ToString();
                        string[] strs = temp.Split('-');
                        // For example, "Customer-41" splits into ["Customer", "41"] and gives
                        // "Customer-42". A bh with no '-' makes strs[1] throw, and a non-numeric
                        // part makes ToInt64 throw. Both cases end in the catch below.
                        return "Customer-" + Convert.ToString(Convert.ToInt64(strs[1]) + 1);
                    }
                    else
                    {
                        return "Customer-1";
                    }
                }

            }
            catch (Exception e)
            {
                // This string is returned in place of a number when anything fails, so a caller
                // must check for it before saving a record.
                return "return_error";
            }
        }

        #region ICustomer 成员


        /// <summary>
        /// Returns the kno for the customer's card, or string.Empty. String.Empty also comes back
        /// when there is no match or the query throws, so these cases look the same to the caller.
        /// </summary>
        public string getKNoByCusBh(string CusBh)
        {
            try
            {
                OleDbConnection Conn = new OleDbConnection(Common.cnAccess);
                // The subquery collects the KaBh values of the customer's Vip rows, and the outer
                // query picks the Ka rows with those bh values. If several match, only the first
                // row returned is read below.
                OleDbCommand Cmd = new OleDbCommand("select kno from Ka where bh in (select KaBh from Vip where CusBh =@CusBh)", Conn);
                Cmd.Parameters.AddWithValue("@CusBh", CusBh);
                DataTable dt = new DataTable();
                OleDbDataAdapter oda = new OleDbDataAdapter(Cmd);
                oda.Fill(dt);
                if (dt != null && dt.Rows.Count > 0)
                    return dt.Rows[0][0].ToString();
                else
                    return string.Empty;
            }
            catch (Exception e)
            {
                return string.Empty;
            }
        }


        #endregion
    }
}
