// Stand-in for System.Data.OleDb (Jet 4.0), which Mono does not implement: the program's Access file is an
// SQLite database here, reached through Mono.Data.Sqlite; one whose Extended Properties name Excel works on an
// .xls file instead (ExcelBook.cs). Only the members the program calls.
using System;
using System.Data;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public sealed class OleDbConnection : IDisposable
    {
        private readonly string _dataSource;
        internal SqliteConnection Sqlite;
        internal ExcelBook Excel;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
            Match source = Regex.Match(connectionString, @"Data Source\s*=\s*([^;]+)", RegexOptions.IgnoreCase);
            // Backslashes become slashes, so DataSource differs from the path as written; OleDb
            // returns it as given.
            _dataSource = source.Success ? source.Groups[1].Value.Trim().Trim('"').Replace('\\', '/') : string.Empty;
        }

        public string ConnectionString { get; private set; }

        public string DataSource { get { return _dataSource; } }

        public ConnectionState State { get; private set; }

        public void Open()
        {
            if (Regex.IsMatch(ConnectionString, @"Extended Properties\s*=\s*""?[^"";]*Excel", RegexOptions.IgnoreCase))
            {
                Excel = new ExcelBook(_dataSource);
                State = ConnectionState.Open;
                return;
            }
            Sqlite = new SqliteConnection("Data Source=" + _dataSource + ";FailIfMissing=True");
            Sqlite.Open();
            State = ConnectionState.Open;
        }

        /// <summary>
        /// Tables only: TABLE_CATALOG, TABLE_SCHEMA, TABLE_NAME, TABLE_TYPE, one row a table (a sheet "name$" in Excel).
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            // Both schema and restrictions are ignored, so every call lists tables; OleDb returns
            // the rowset the Guid names, filtered by the restrictions and with more columns.
            DataTable tables = new DataTable("Tables");
            foreach (string column in new[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "TABLE_TYPE" })
            {
                tables.Columns.Add(column);
            }
            if (Excel != null)
            {
                for (int i = 0; i < Excel.Book.NumberOfSheets; i++)
                {
                    tables.Rows.Add(null, null, Excel.Book.GetSheetName(i) + "$", "TABLE");
                }
                return tables;
            }
            using (SqliteCommand command = new SqliteCommand("select name from sqlite_master where type='table' and name not like 'sqlite_%'", Sqlite))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    tables.Rows.Add(null, null, reader.GetString(0), "TABLE");
                }
            }
            return tables;
        }

        public void Close()
        {
            if (Excel != null)
            {
                ExcelBook excel = Excel;
                Excel = null;
                excel.Close();
            }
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
