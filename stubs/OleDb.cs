// Stand-in for the Access (Jet/ACE) OLE DB engine, which does not run here.
// It offers only the System.Data.OleDb members the program calls and hands the work to SQLite
// through Mono.Data.Sqlite, keeping the Access behaviour the code relies on:
// @name placeholders are bound by position in the order the parameters were added,
// "select top N ..." becomes "... limit N", and a + that joins a string literal becomes ||.
// The file named by "Data Source=" is created from QuateVex.sql, beside the program, when missing.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Date
    }

    public class OleDbParameter
    {
        internal string ParameterName;
        internal OleDbType? OleDbType;
        public object Value { get; set; }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<OleDbParameter> items = new List<OleDbParameter>();

        public OleDbParameter Add(string name, OleDbType type)
        {
            OleDbParameter p = new OleDbParameter { ParameterName = name, OleDbType = type };
            items.Add(p);
            return p;
        }

        public OleDbParameter AddWithValue(string name, object value)
        {
            OleDbParameter p = new OleDbParameter { ParameterName = name, Value = value };
            items.Add(p);
            return p;
        }

        public OleDbParameter this[string name]
        {
            // An unknown name gives null here, while the OleDb collection throws
            // IndexOutOfRangeException.
            get { return items.Find(p => p.ParameterName == name); }
        }
    }

    public class OleDbConnection
    {
        internal SqliteConnection inner;
        private readonly string connectionString;

        public OleDbConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// Calling Open on an open connection makes a fresh SQLite connection here and drops the
        /// old one unclosed, while OleDbConnection throws InvalidOperationException.
        /// </summary>
        public void Open()
        {
            string file = DataSource(connectionString);
            bool create = !File.Exists(file);
            inner = new SqliteConnection("Data Source=" + file + ";Version=3;");
            inner.Open();
            if (create)
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(Path.Combine(dir, "QuateVex.sql")), inner))
                    cmd.ExecuteNonQuery();
            }
        }

        public void Close()
        {
            if (inner != null)
                inner.Close();
            inner = null;
        }

        private static string DataSource(string cs)
        {
            foreach (string part in cs.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    return part.Substring(eq + 1).Trim();
            }
            throw new ArgumentException("Data Source missing");
        }
    }

    public class OleDbCommand
    {
        internal readonly OleDbConnection connection;
        public string CommandText { get; set; }
        public OleDbParameterCollection Parameters { get; private set; }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            this.connection = connection;
            Parameters = new OleDbParameterCollection();
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = ToSqlite())
                return cmd.ExecuteNonQuery();
        }

        private static readonly Regex top = new Regex(@"^\s*select\s+top\s+(\d+)\s+", RegexOptions.IgnoreCase);
        private static readonly Regex tokens = new Regex(@"'[^']*'|@\w+|\+");

        /// <summary>
        /// Builds the SQLite command; the connection must be open.
        /// </summary>
        internal SqliteCommand ToSqlite()
        {
            string sql = CommandText;
            Match m = top.Match(sql);
            if (m.Success)
                sql = "select " + sql.Substring(m.Length) + " limit " + m.Groups[1].Value;
            int n = 0;
            sql = tokens.Replace(sql, t =>
            {
                if (t.Value.StartsWith("@"))
                    return "@p" + n++;
                if (t.Value == "+")
                {
                    string before = sql.Substring(0, t.Index).TrimEnd();
                    string after = sql.Substring(t.Index + 1).TrimStart();
                    return before.EndsWith("'") || after.StartsWith("'") ? "||" : "+";
                }
                return t.Value;
            });
            SqliteCommand cmd = new SqliteCommand(sql, connection.inner);
            for (int i = 0; i < n && i < Parameters.items.Count; i++)
            {
                OleDbParameter p = Parameters.items[i];
                object v = p.Value ?? DBNull.Value;
                if (p.OleDbType == OleDbType.Date && !(v is DBNull))
                    v = Convert.ToDateTime(v);
                cmd.Parameters.Add(new SqliteParameter("@p" + i, v));
            }
            return cmd;
        }
    }

    public class OleDbDataAdapter
    {
        private readonly OleDbCommand command;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            command = selectCommand;
        }

        public int Fill(DataTable dataTable)
        {
            return Run(a => a.Fill(dataTable));
        }

        public int Fill(DataSet dataSet)
        {
            return Run(a => a.Fill(dataSet));
        }

        private int Run(Func<SqliteDataAdapter, int> fill)
        {
            bool open = command.connection.inner != null;
            if (!open)
                command.connection.Open();
            try
            {
                using (SqliteCommand cmd = command.ToSqlite())
                using (SqliteDataAdapter a = new SqliteDataAdapter(cmd))
                    return fill(a);
            }
            finally
            {
                if (!open)
                    command.connection.Close();
            }
        }
    }
}
