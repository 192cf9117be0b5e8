using System;
using System.Data;
using System.Data.OleDb;
using QuateVex.common;

namespace QuateVex.AccessDal
{
    public class BaseDal
    {
        public DataSet getDataSetBySql(string sql)
        {
            try
            {
                DataSet ds = new DataSet();
                OleDbDataAdapter oda = new OleDbDataAdapter(new OleDbCommand(sql, new OleDbConnection(Common.cnAccess)));
                oda.Fill(ds);
                return ds;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// Runs a statement whose @ placeholders take the values in order; false on failure.
        /// </summary>
        public bool execute(string sql, params object[] values)
        {
            OleDbConnection Conn = new OleDbConnection(Common.cnAccess);
            try
            {
                OleDbCommand Cmd = command(sql, Conn, values);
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
        /// Fills a table from a query whose @ placeholders take the values in order; null on failure.
        /// </summary>
        public DataTable getDataTable(string sql, params object[] values)
        {
            try
            {
                DataTable dt = new DataTable();
                OleDbDataAdapter oda = new OleDbDataAdapter(command(sql, new OleDbConnection(Common.cnAccess), values));
                oda.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// The next number of a table: "Prefix-1" for an empty table, else the number after the
        /// '-' of the newest row plus one; "return_error" on failure.
        /// </summary>
        public string getNewBh(string sql, string prefix)
        {
            try
            {
                DataSet ds = getDataSetBySql(sql);
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                    return prefix + "-1";
                string[] strs = ds.Tables[0].Rows[0][0].ToString().Split('-');
                return prefix + "-" + Convert.ToString(Convert.ToInt64(strs[1]) + 1);
            }
            catch (Exception e)
            {
                return "return_error";
            }
        }

        /// <summary>
        /// The next number of a table whose numbers use the table's name as prefix.
        /// </summary>
        public string getNewBh(string table)
        {
            return getNewBh("select top 1 bh from " + table + " order by id desc", table);
        }

        private OleDbCommand command(string sql, OleDbConnection Conn, object[] values)
        {
            OleDbCommand Cmd = new OleDbCommand(sql, Conn);
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] is DateTime)
                    Cmd.Parameters.Add("@p" + i, OleDbType.Date).Value = values[i];
                else
                    Cmd.Parameters.AddWithValue("@p" + i, values[i]);
            }
            return Cmd;
        }
    }
}
