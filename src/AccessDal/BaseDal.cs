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
            try
            {
                OleDbConnection Conn = new OleDbConnection(Common.cnAccess);
                OleDbCommand Cmd = command(sql, Conn, values);
                Conn.Open();
                Cmd.ExecuteNonQuery();
                Conn.Close();
                return true;
            }
            catch (Exception e)
            {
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
