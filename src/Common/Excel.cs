/*
 * Reads and writes Excel workbooks through the Jet OLE DB provider, treating each worksheet as a
 * table addressed by a bracketed name. CreateExeclTable drops and recreates a sheet whose columns
 * mirror a DataTable, and InsertExeclTable then writes that table's rows one INSERT at a time.
 * Both first strip byte[] columns, and both take SQL column types and literal formats from
 * GetDataType and GetFormatValue, so the two stay in step. GetTableNames lists sheets,
 * SelectExeclTable and FillExeclTable read a sheet into a DataTable, and ListViewToDataTable turns
 * a ListView into a string-only DataTable ready for export. Each operation opens its own
 * connection from the shared template and catches failures, so callers get 0 counts, short lists
 * or empty tables instead of exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;


namespace DiectMaketing.Common
{
    /// <summary>
    /// Excel表处理封装类
    /// </summary>
    class Excel
    {

        /// <summary>
        /// Template for every connection, with {0} replaced by the workbook path; HDR=Yes makes the
        /// first sheet row hold the column names, which is why the generated SQL addresses columns
        /// by name.
        /// </summary>
        private static readonly string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=2;\"";


        /// <summary>
        /// 启动时创建表
        /// </summary>
        public static void CreateExeclTable(DataTable table, string path)
        {

            // The drop runs first so that a rerun replaces an existing sheet; when there is
            // nothing to drop, the error is caught inside ExecuteExeclTable and creation still
            // goes ahead.
            string dropSQL = string.Format("DROP TABLE {0}", GetTableName(table));

            ExecuteExeclTable(dropSQL, path);


            // Walks backwards so that RemoveAt does not shift the indexes still to be visited; the
            // columns are removed from the caller's own DataTable, so the caller sees them gone
            // afterwards.
            for (int index = table.Columns.Count - 1; index >= 0; index--)
            {

                if (table.Columns[index].DataType.Equals(typeof(byte[])))
                {

                    table.Columns.RemoveAt(index);

                }

            }

            string tableName = GetTableName(table);


            string createSQL = "CREATE TABLE {0} ({1})";

            string columnInfo = string.Empty;

            foreach (DataColumn column in table.Columns)
            {

                // A comma goes before every column except the first: columns Name (String) and Age
                // (Int32) give " [Name] varchar , [Age] integer ".
                if (string.Empty != columnInfo)
                {

                    columnInfo += ",";

                }

                columnInfo += string.Format(" [{0}] {1} ", column.ColumnName, GetDataType(column.DataType));

            }

            createSQL = string.Format(createSQL, tableName, columnInfo);

            ExecuteExeclTable(createSQL, path);

        }
        /// <summary>
        /// 启动时导入表
        /// </summary>
        public static int InsertExeclTable(DataTable table, string path)
        {

            // Sums the ExecuteNonQuery results, so it counts rows actually inserted; a row whose
            // INSERT throws is skipped by the inner catch and not counted.
            int success = 0;



            // Same byte[] removal as in CreateExeclTable, so the inserted columns match the
            // columns of the created sheet.
            for (int index = table.Columns.Count - 1; index >= 0; index--)
            {

                if (table.Columns[index].DataType.Equals(typeof(byte[])))
                {

                    table.Columns.RemoveAt(index);

                }

            }

            string tableName = GetTableName(table);



            string insertSQL = @"INSERT INTO {0} ({1}) VALUES ({2})";





            using (OleDbConnection connection = new OleDbConnection(string.Format(connectionString, path)))
            {

                using (OleDbCommand command = new OleDbCommand())
                {

                    try
                    {

                        command.Connection = connection;

                        connection.Open();



                        // One INSERT per row on the same open connection and command; the column
                        // and value lists are rebuilt from scratch for each row.
                        foreach (DataRow row in table.Rows)
                        {

                            try
                            {

                                string columnInfo = string.Empty;

                                string valueInfo = string.Empty;

                                foreach (DataColumn column in table.Columns)
                                {

                                    if (string.Empty != columnInfo)
                                    {

                                        columnInfo += ",";

                                        valueInfo += ",";

                                    }

                                    columnInfo += string.Format("[{0}]", column.ColumnName);

                                    string formatValue = GetFormatValue(column);

                                    string formatString = string.Empty;

                                    // Only quoted string literals have single quotes doubled, so
                                    // O'Neil is written as 'O''Neil'; numbers and dates are
                                    // inserted as their plain ToString text.
                                    if ("'{0}'" == formatValue)
                                    {

                                        formatString = row[column.ColumnName].ToString().Replace("'", "''");

                                    }
                                    else
                                    {

                                        formatString = row[column.ColumnName].ToString();

                                    }

                                    // The pattern from GetFormatValue wraps the text: an Int32 of
                                    // 5 gives 5, a DateTime gives its text between # signs, and
                                    // the string abc gives 'abc'.
                                    valueInfo += string.Format(formatValue, formatString);

                                }

                                string sql = string.Format(insertSQL, tableName, columnInfo, valueInfo);

                                command.CommandText = sql;

                                success += command.ExecuteNonQuery();

                            }
                            catch
                            {

                            }

                        }

                    }
                    catch
                    {

                    }
                    finally
                    {

                        connection.Close();

                    }

                }

            }

            return success;

        }
        /// <summary>
        /// 访问无结果集的语句，创建表
        /// </summary>
        public static int ExecuteExeclTable(string SQLString, string path)
        {

            // Stays 0 when opening or executing throws, because the catch leaves it unchanged;
            // otherwise it holds whatever count the provider reports.
            int success = 0;

            using (OleDbConnection connection = new OleDbConnection(string.Format(connectionString, path)))
            {

                using (OleDbCommand command = new OleDbCommand(SQLString, connection))
                {

                    try
                    {

                        connection.Open();

                        success = command.ExecuteNonQuery();

                    }
                    catch
                    {

                    }
                    finally
                    {

                        connection.Close();

                    }

                }

            }

            return success;

        }
        /// <summary>
        /// 从指定输入中导入表
        /// </summary>
        internal static DataTable SelectExeclTable(string path, string tablename)
        {

            // Accepts a name with or without brackets, so Sheet1$ and [Sheet1$] both give SELECT *
            // FROM [Sheet1$]; names from GetTableNames already carry brackets.
            string commandText = string.Format("SELECT * FROM {0}", tablename.StartsWith("[") ? tablename : string.Format("[{0}]", tablename));

            return FillExeclTable(path, commandText);

        }





        /// <summary>
        /// 获取SQL脚本，转换字段格式
        /// </summary>
        private static string GetFormatValue(DataColumn column)
        {

            // Chooses the string.Format pattern that InsertExeclTable uses for a value literal; it
            // goes through GetDataType, so each value is written to match the type the column got
            // in CREATE TABLE.
            string formatString = string.Empty;

            string dataType = GetDataType(column.DataType);

            switch (dataType)
            {

                // Integer-class values go in unquoted, datetime values inside # delimiters as Jet
                // date literals, and everything else single-quoted.
                case "integer":

                    formatString = "{0}";

                    break;

                case "datetime":

                    formatString = "#{0}#";

                    break;


                default:

                    formatString = "'{0}'";

                    break;

            }

            return formatString;

        }

        /// <summary>
        /// 获取字段格式
        /// </summary>
        private static string GetDataType(Type type)
        {

            string typeString = string.Empty;

            // Matches on the full type name; Double and Byte share the integer branch, and any
            // unlisted type such as String, Decimal or Boolean falls to varchar.
            switch (type.ToString())
            {

                case @"System.Int32":

                case @"System.Int16":

                case @"System.Int64":

                case @"System.Double":

                case @"System.Byte":

                    typeString = @"integer";

                    break;

                case @"System.DateTime":

                    typeString = @"datetime";

                    break;

                default:

                    typeString = @"varchar";

                    break;
            }

            return typeString;

        }

        /// <summary>
        /// 获取表名
        /// </summary>
        private static string GetTableName(DataTable table)
        {

            // A table whose name is null or only whitespace targets the default sheet [Sheet1$];
            // otherwise the name is bracketed unless it already starts with "[".
            string tableName = "[Sheet1$]";

            if (table.TableName != null && string.Empty != table.TableName.Trim())
            {

                tableName = table.TableName.StartsWith("[") ? table.TableName : string.Format("[{0}]", table.TableName);

            }

            return tableName;

        }

        /// <summary>
        /// 获取表名
        /// </summary>
        internal static List<string> GetTableNames(string path)
        {

            List<string> tableNames = new List<string>();

            using (OleDbConnection connection = new OleDbConnection(string.Format(connectionString, path)))
            {

                try
                {

                    connection.Open();

                    // Each schema row describes one table the provider exposes; in the OLE DB
                    // Tables schema, column index 2 is TABLE_NAME.
                    DataTable dt = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

                    foreach (DataRow row in dt.Rows)
                    {

                        // Names are stored bracketed so they can be passed straight to
                        // SelectExeclTable; if opening or reading fails, the list built so far,
                        // possibly empty, is returned.
                        tableNames.Add(string.Format("[{0}]", row[2]));

                    }

                }
                catch
                {
                }

            }

            return tableNames;

        }

        /// <summary>
        /// 填充表
        /// </summary>
        internal static DataTable FillExeclTable(string path, string commandText)
        {

            // Created before the connection is opened, so a failed open or query still returns an
            // empty, non-null table.
            DataTable table = new DataTable();

            using (OleDbConnection connection = new OleDbConnection(string.Format(connectionString, path)))
            {

                try
                {

                    connection.Open();

                    OleDbCommand cmd = new OleDbCommand();

                    cmd.Connection = connection;

                    OleDbDataAdapter ap = new OleDbDataAdapter();

                    ap.SelectCommand = cmd;
                    cmd.CommandText = commandText;
                    // Fill runs on the already-open connection and leaves it open, so the finally
                    // block closes it.
                    ap.Fill(table);

                }
                catch
                {
                }
                finally
                {

                    connection.Close();

                }

            }

            return table;

        }

        /// <summary>
        /// 从ListView导出到表
        /// </summary>
        public static DataTable ListViewToDataTable(ListView listView, string name)
        {

            DataTable table = new DataTable(name);

            // With no columns or no items it returns a table carrying only its name, with no
            // columns and no rows.
            if (listView.Columns.Count == 0 || listView.Items.Count == 0)
            {

                return table;

            }
            foreach (ColumnHeader columnHeader in listView.Columns)
            {

                DataColumn column = new DataColumn();

                // Every column is typed as string, so a table built here and passed to
                // CreateExeclTable gets only varchar columns, and every value is quoted on insert.
                column.DataType = System.Type.GetType("System.String");

                // Header texts become column names, and DataTable rejects duplicate names, so the
                // ListView headers must be distinct.
                column.ColumnName = columnHeader.Text;

                column.AutoIncrement = false;

                column.Caption = columnHeader.Text;

                column.ReadOnly = false;

                column.Unique = false;

                table.Columns.Add(column);

            }
            foreach (ListViewItem item in listView.Items)
            {

                DataRow row = table.NewRow();

                // The first column comes from item.Text and the rest from SubItems by position, so
                // each item needs a subitem for every column index.
                row[listView.Columns[0].Text] = item.Text;

                for (int index = 1; index < listView.Columns.Count; index++)
                {

                    row[listView.Columns[index].Text] = item.SubItems[index].Text;

                }

                table.Rows.Add(row);

            }


            return table;

        }


    }

}
