// Stand-in for System.Data.OleDb (Jet 4.0) over SQLite: runs the program's Jet SQL, translating the parts of
// Jet's dialect that SQLite reads otherwise (#date# literals, month(), day(), @@IDENTITY).
using System;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : IDisposable
    {
        private static readonly Regex DateLiteral = new Regex(@"#(\d{4}[-/]\d{1,2}[-/]\d{1,2}(?:\s+\d{1,2}:\d{1,2}(?::\d{1,2})?)?)#");
        private static readonly Regex DatePart = new Regex(@"\b(month|day)\s*\(", RegexOptions.IgnoreCase);

        public OleDbCommand()
        {
            Parameters = new OleDbParameterCollection();
            // CommandType is stored but never read, so every command runs as SQL text; OleDb also
            // runs StoredProcedure and TableDirect commands.
            CommandType = CommandType.Text;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection) : this()
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        public CommandType CommandType { get; set; }

        public OleDbConnection Connection { get; set; }

        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            if (Connection != null && Connection.Excel != null)
            {
                return Connection.Excel.Execute(CommandText);
            }
            using (SqliteCommand command = Build())
            {
                return command.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = Build())
            {
                return command.ExecuteScalar();
            }
        }

        internal SqliteCommand Build()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException("Connection property has not been initialized or is not open.");
            }
            SqliteCommand command = new SqliteCommand(Translate(CommandText), Connection.Sqlite);
            foreach (OleDbParameter parameter in Parameters)
            {
                // Each parameter is bound by its ParameterName, whereas OleDb ignores names and
                // binds parameters by position to the ? marks in the text.
                command.Parameters.Add(new SqliteParameter(parameter.ParameterName, parameter.Value ?? DBNull.Value));
            }
            return command;
        }

        /// <summary>
        /// Jet SQL to SQLite: #2024-05-10# becomes '2024-05-10 00:00:00' (the form in which dates are stored),
        /// month(x)/day(x) read the parts of the stored text, @@IDENTITY is the last new key.
        /// </summary>
        internal static string Translate(string sql)
        {
            sql = DateLiteral.Replace(sql, m => "'" + DateTime.Parse(m.Groups[1].Value.Replace('/', '-'), CultureInfo.InvariantCulture).ToString("yyyy-MM-dd HH:mm:ss") + "'");
            if (DatePart.IsMatch(sql))
            {
                sql = CloseDateParts(DatePart.Replace(sql, m =>
                {
                    string format = m.Groups[1].Value.ToLowerInvariant() == "month" ? "%m" : "%d";
                    return "cast(strftime('" + format + "',";
                }));
            }
            return sql.Replace("@@IDENTITY", "last_insert_rowid()");
        }

        // Each "cast(strftime('%m'," opened above takes its argument up to the matching parenthesis,
        // which is closed as ") as integer)".
        private static string CloseDateParts(string sql)
        {
            const string open = "cast(strftime('";
            int start = 0;
            while ((start = sql.IndexOf(open, start, StringComparison.Ordinal)) >= 0)
            {
                int i = sql.IndexOf(',', start) + 1;
                int depth = 1;
                bool quoted = false;
                for (; i < sql.Length; i++)
                {
                    char c = sql[i];
                    if (c == '\'') quoted = !quoted;
                    else if (!quoted && c == '(') depth++;
                    else if (!quoted && c == ')' && --depth == 0) break;
                }
                sql = sql.Substring(0, i + 1) + " as integer)" + sql.Substring(i + 1);
                start += open.Length;
            }
            return sql;
        }

        public void Dispose()
        {
        }
    }
}
