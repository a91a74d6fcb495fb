// Stand-in for the Jet OLE DB provider (System.Data.OleDb against VIP_Manage.mdb), which Mono lacks.
// Only the types and members that DAL.DBClass and Task_Manage.DB_Process use; each call is handed
// on to SQLite through Mono.Data.Sqlite, with the Access SQL turned into SQLite by AccessSql.cs.
// The Data Source file is a SQLite database; when it is missing it is made from VIP_Manage.sql
// found beside it.
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        // DAL and Task_Manage each compile their own copy of this class; both register the
        // function and open connections under one lock on a type they share.
        static OleDbConnection()
        {
            lock (typeof(SqliteFunction))
                SqliteFunction.RegisterFunction(typeof(AccessDateDiff));
        }

        internal readonly SqliteConnection Inner;

        public OleDbConnection(string connectionString)
        {
            string file = "";
            foreach (string part in connectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    file = part.Substring(eq + 1).Trim().Replace('\\', '/');
                }
            }
            FileName = file;
            Inner = new SqliteConnection("Data Source=" + file + ";Version=3;Default Timeout=30");
        }

        internal string FileName { get; private set; }

        public ConnectionState State
        {
            get { return Inner.State; }
        }

        public void Open()
        {
            lock (typeof(SqliteFunction))
            {
                if (!File.Exists(FileName))
                {
                    string schema = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(FileName)), "VIP_Manage.sql");
                    if (!File.Exists(schema))
                    {
                        throw new FileNotFoundException("Could not find file '" + FileName + "'.");
                    }
                    try
                    {
                        using (SqliteConnection cn = new SqliteConnection("Data Source=" + FileName + ";Version=3"))
                        {
                            cn.Open();
                            using (SqliteCommand cmd = cn.CreateCommand())
                            {
                                cmd.CommandText = File.ReadAllText(schema);
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                    catch
                    {
                        File.Delete(FileName);
                        throw;
                    }
                }
                Inner.Open();
            }
        }

        public void Close()
        {
            Inner.Close();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    public class OleDbParameter
    {
        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    /// <summary>Jet binds parameters by position, whatever their names.</summary>
    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter Add(string parameterName, object value)
        {
            OleDbParameter p = new OleDbParameter { ParameterName = parameterName, Value = value };
            Add(p);
            return p;
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            return Add(parameterName, value);
        }
    }

    public class OleDbCommand : IDisposable
    {
        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
            Parameters = new OleDbParameterCollection();
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; private set; }

        /// <summary>The SQLite command for this Access command (the connection must be open for an Excel source).</summary>
        internal SqliteCommand ToSqlite()
        {
            SqliteCommand cmd = Connection.Inner.CreateCommand();
            cmd.CommandText = AccessSql.Translate(CommandText, Connection.Inner);
            foreach (OleDbParameter p in Parameters)
            {
                SqliteParameter sp = new SqliteParameter();
                sp.Value = AccessSql.ToSqliteValue(p.Value);
                cmd.Parameters.Add(sp);
            }
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = ToSqlite())
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Whole numbers come back as Int32 where they fit, as Jet's Long and count(*) do.</summary>
        public object ExecuteScalar()
        {
            using (SqliteCommand cmd = ToSqlite())
            {
                object o = cmd.ExecuteScalar();
                if (o is long && (long)o >= int.MinValue && (long)o <= int.MaxValue)
                {
                    return (int)(long)o;
                }
                return o;
            }
        }

        public void Dispose()
        {
        }
    }

    public class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbCommand SelectCommand { get; set; }

        /// <summary>Kept for the callers; Update lets SQLite's command builder write the statement.</summary>
        public OleDbCommand UpdateCommand { get; set; }

        public int Fill(DataTable dataTable)
        {
            return Run(da => da.Fill(dataTable));
        }

        public int Fill(DataSet dataSet)
        {
            return Run(da => da.Fill(dataSet));
        }

        public int Update(DataSet dataSet)
        {
            return Run(da => { using (new SqliteCommandBuilder(da)) return da.Update(dataSet); });
        }

        public int Update(DataSet dataSet, string srcTable)
        {
            return Run(da => { using (new SqliteCommandBuilder(da)) return da.Update(dataSet, srcTable); });
        }

        /// <summary>Like Jet's adapter: a closed connection is opened for the call and closed again.</summary>
        int Run(Func<SqliteDataAdapter, int> action)
        {
            OleDbConnection cn = SelectCommand.Connection;
            bool opened = false;
            if (cn.State != ConnectionState.Open)
            {
                cn.Open();
                opened = true;
            }
            try
            {
                using (SqliteCommand cmd = SelectCommand.ToSqlite())
                using (SqliteDataAdapter da = new SqliteDataAdapter(cmd))
                {
                    return action(da);
                }
            }
            finally
            {
                if (opened)
                {
                    cn.Close();
                }
            }
        }

        public void Dispose()
        {
        }
    }

    public class OleDbCommandBuilder
    {
        readonly OleDbDataAdapter adapter;

        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            this.adapter = adapter;
        }

        /// <summary>The statement itself is written by SQLite's command builder when the adapter updates.</summary>
        public OleDbCommand GetUpdateCommand()
        {
            return new OleDbCommand("", adapter.SelectCommand.Connection);
        }
    }
}
