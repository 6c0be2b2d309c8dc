// Stand-in for System.Data.OleDb's data adapter (Jet 4.0 over SQLite): fills tables from a select.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter
    {
        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet, string srcTable)
        {
            // Unlike Fill(DataTable), this overload never reads an Excel connection; OleDb fills
            // from whichever provider is open.
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(SelectCommand.Build()))
            {
                return adapter.Fill(dataSet, srcTable);
            }
        }

        public int Fill(DataTable dataTable)
        {
            if (SelectCommand.Connection != null && SelectCommand.Connection.Excel != null)
            {
                return SelectCommand.Connection.Excel.Fill(SelectCommand.CommandText, dataTable);
            }
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(SelectCommand.Build()))
            {
                return adapter.Fill(dataTable);
            }
        }
    }
}
