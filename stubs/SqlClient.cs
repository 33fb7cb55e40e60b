// Stand-in for SQL Server, which cannot run here: the members of System.Data.SqlClient that
// DataBase.cs calls, handing every statement to SQLite through Mono.Data.Sqlite. Compiled into
// the program, these types take precedence over the framework's (warning CS0436).
// One database is one SQLite file named after DataBase= in the connection string, in the folder
// that the environment variable RENTARA_DATA or the setting DataFolder names; a file that does
// not exist yet is created from db/schema.sql. BACKUP DATABASE x TO DISK = @disk copies x's file.
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlConnection : IDisposable
    {
        internal SqliteConnection Inner;
        private string m_File;

        public SqlConnection(string connectionString)
        {
            // Only DataBase= is read. The server, credentials and every other keyword, Initial
            // Catalog included, are ignored, where SqlClient uses them to reach and log in to a
            // server.
            Match m = Regex.Match(connectionString, @"DataBase=([^;]*)", RegexOptions.IgnoreCase);
            m_File = FileOf(m.Groups[1].Value);
            Inner = new SqliteConnection("Data Source=" + m_File + ";Version=3;");
        }

        internal static string FileOf(string database)
        {
            return Path.Combine(DataFolder(), database + ".db");
        }

        /// <summary>The data folder: RENTARA_DATA, else the setting DataFolder, beside the program.</summary>
        internal static string DataFolder()
        {
            string folder = Environment.GetEnvironmentVariable("RENTARA_DATA");
            if (string.IsNullOrEmpty(folder))
            {
                folder = ConfigurationManager.AppSettings["DataFolder"] ?? "data";
            }
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
        }

        public void Open()
        {
            if (!File.Exists(m_File))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(m_File));
                string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", "schema.sql"));
                Inner.Open();
                using (SqliteCommand cmd = new SqliteCommand(schema, Inner))
                {
                    cmd.ExecuteNonQuery();
                }
                return;
            }
            Inner.Open();
        }

        public void Close()
        {
            Inner.Close();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }

        public SqlTransaction BeginTransaction()
        {
            return new SqlTransaction(Inner.BeginTransaction());
        }

        public SqlCommand CreateCommand()
        {
            return new SqlCommand("", this);
        }
    }

    public class SqlTransaction
    {
        internal SqliteTransaction Inner;

        internal SqlTransaction(SqliteTransaction inner)
        {
            Inner = inner;
        }

        public void Commit()
        {
            Inner.Commit();
        }

        public void Rollback()
        {
            Inner.Rollback();
        }
    }

    public class SqlParameter
    {
        internal SqliteParameter Inner;

        public SqlParameter(string name, object value)
        {
            // SqlClient adds the '@' that DataBase.cs leaves out of the names.
            Inner = new SqliteParameter(name.StartsWith("@") ? name : "@" + name, value);
        }
    }

    public class SqlParameterCollection
    {
        internal List<SqlParameter> Items = new List<SqlParameter>();

        public SqlParameter Add(SqlParameter parameter)
        {
            Items.Add(parameter);
            return parameter;
        }
    }

    public class SqlCommand
    {
        public SqlConnection Connection { get; set; }
        public SqlTransaction Transaction { get; set; }
        public string CommandText { get; set; }
        /// <summary>
        /// CommandType and CommandTimeout are stored but never read, so text always runs as plain
        /// SQL; SqlClient runs StoredProcedure text as a procedure call and stops a command after
        /// the timeout.
        /// </summary>
        public CommandType CommandType { get; set; }
        public int CommandTimeout { get; set; }
        public SqlParameterCollection Parameters { get; private set; }

        public SqlCommand() : this("", null)
        {
        }

        public SqlCommand(string commandText, SqlConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
            Parameters = new SqlParameterCollection();
        }

        internal SqliteCommand ToSqlite()
        {
            SqliteCommand cmd = new SqliteCommand(CommandText, Connection.Inner);
            if (Transaction != null)
            {
                cmd.Transaction = Transaction.Inner;
            }
            foreach (SqlParameter p in Parameters.Items)
            {
                cmd.Parameters.Add(p.Inner);
            }
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            Match m = Regex.Match(CommandText, @"^\s*BACKUP\s+DATABASE\s+(\S+)\s+TO\s+DISK\s*=\s*@(\w+)\s*$", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                string disk = null;
                foreach (SqlParameter p in Parameters.Items)
                {
                    if (p.Inner.ParameterName == "@" + m.Groups[2].Value)
                    {
                        disk = Convert.ToString(p.Inner.Value);
                    }
                }
                File.Copy(SqlConnection.FileOf(m.Groups[1].Value), disk, true);
                return -1;
            }
            using (SqliteCommand cmd = ToSqlite())
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand cmd = ToSqlite())
            {
                return cmd.ExecuteScalar();
            }
        }
    }

    public class SqlDataAdapter
    {
        private SqlCommand m_Command;

        public SqlDataAdapter(string selectCommandText, SqlConnection connection)
        {
            m_Command = new SqlCommand(selectCommandText, connection);
        }

        public SqlDataAdapter(SqlCommand selectCommand)
        {
            m_Command = selectCommand;
        }

        public int Fill(DataSet dataSet)
        {
            return Fill(dataSet, "Table");
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            using (SqliteDataAdapter da = new SqliteDataAdapter(m_Command.ToSqlite()))
            {
                return da.Fill(dataSet, srcTable);
            }
        }
    }
}
