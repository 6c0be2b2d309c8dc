// Stand-in for System.Data.OleDb (Jet 4.0), which Mono does not implement: the program's Access file is an
// SQLite database here, reached through Mono.Data.Sqlite. Only the members the program calls.
using System;
using System.Data;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        private readonly string _dataSource;
        internal SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
            Match source = Regex.Match(connectionString, @"Data Source\s*=\s*([^;]+)", RegexOptions.IgnoreCase);
            _dataSource = source.Success ? source.Groups[1].Value.Trim().Trim('"').Replace('\\', '/') : string.Empty;
        }

        public string ConnectionString { get; private set; }

        public string DataSource { get { return _dataSource; } }

        public ConnectionState State { get; private set; }

        public void Open()
        {
            Sqlite = new SqliteConnection("Data Source=" + _dataSource + ";FailIfMissing=True");
            Sqlite.Open();
            State = ConnectionState.Open;
        }

        public void Close()
        {
            if (Sqlite != null)
            {
                Sqlite.Dispose();
                Sqlite = null;
            }
            State = ConnectionState.Closed;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
