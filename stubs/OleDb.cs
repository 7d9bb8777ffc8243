// Stand-in for the Jet OLE DB provider (Access files): only the members of OleDbConnection,
// OleDbCommand, OleDbDataReader and the parameter collection that the program calls, compiled into
// the program so that they take the place of System.Data's (warning CS0436). The work is handed on to
// SQLite through Mono.Data.Sqlite: the .bda files are SQLite databases. It takes Jet's connection
// string with its backslashed path, translates the Access dialect the code uses ("delete * from",
// "select top N") and returns Jet's types (AutoNumber/Long as Int32).
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            Match m = Regex.Match(connectionString, @"data source=([^;]*)", RegexOptions.IgnoreCase);
            string path = m.Groups[1].Value.Trim().Replace('\\', '/');
            // Jet opens only an existing file; it never creates one.
            Sqlite = new SqliteConnection("Data Source=" + path + ";FailIfMissing=True");
        }

        public void Open()
        {
            Sqlite.Open();
        }

        public void Close()
        {
            Sqlite.Close();
        }

        public void Dispose()
        {
            Sqlite.Dispose();
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand { Connection = this };
        }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        public void AddWithValue(string parameterName, object value)
        {
            // Jet binds by position: the names only document the ? they fill.
            Values.Add(value);
        }

        public void Clear()
        {
            Values.Clear();
        }
    }

    public class OleDbCommand : IDisposable
    {
        public OleDbCommand()
        {
            Parameters = new OleDbParameterCollection();
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; private set; }

        private SqliteCommand Build()
        {
            string sql = Regex.Replace(CommandText, @"^\s*delete\s+\*\s+from", "delete from", RegexOptions.IgnoreCase);
            Match top = Regex.Match(sql, @"^\s*select\s+top\s+(\d+)\s", RegexOptions.IgnoreCase);
            if (top.Success)
            {
                sql = "select " + sql.Substring(top.Length) + " limit " + top.Groups[1].Value;
            }
            SqliteCommand cmd = Connection.Sqlite.CreateCommand();
            cmd.CommandText = sql;
            foreach (object v in Parameters.Values)
            {
                cmd.Parameters.Add(new SqliteParameter { Value = v });
            }
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = Build())
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(Build().ExecuteReader());
        }

        public void Dispose()
        {
        }
    }

    public class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public int FieldCount
        {
            get { return reader.FieldCount; }
        }

        public bool Read()
        {
            return reader.Read();
        }

        public object GetValue(int i)
        {
            object v = reader.GetValue(i);
            // An AutoNumber (INTEGER PRIMARY KEY) comes back from SQLite as Int64; Jet gives Int32.
            return v is long ? (int)(long)v : v;
        }

        public string GetString(int i)
        {
            return (string)GetValue(i);
        }

        public object this[int i]
        {
            get { return GetValue(i); }
        }

        public void Dispose()
        {
            reader.Dispose();
        }
    }
}
