/*
 * Static helper that the data-access classes use to run SQL against an OLE DB source through the
 * shared connectionString. Each call opens a new connection, runs its work, and disposes the
 * connection before returning. PrepareCommand opens the connection and attaches parameters on the
 * parameterized paths, and Exists and Clear reuse GetSingle and ExecuteSql. Results come back as a
 * row count, a scalar, a generated identity or a filled DataSet.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace DiectMaketing.DBUtility
{
    /// <summary>
    /// 数据访问基础类(基于OleDb)
    /// </summary>
    public abstract class DbHelperOleDb
    {
        //数据库连接字符串
        public static string connectionString = PubConstant.ConnectionString;

        public DbHelperOleDb()
        {
        }

        /// <summary>
        /// 是否存在记录(select count(1) ...)
        /// </summary>
        public static bool Exists(string strSql, params OleDbParameter[] cmdParms)
        {
            // A null result (no row) and DBNull both count as zero, and anything else is parsed as
            // an int. The query should therefore return a count: "select count(1) ..." returning 3
            // gives true. A non-numeric value throws FormatException.
            object obj = GetSingle(strSql, cmdParms);
            int cmdresult;
            if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
            {
                cmdresult = 0;
            }
            else
            {
                cmdresult = int.Parse(obj.ToString());
            }
            return cmdresult != 0;
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string SQLString)
        {
            // Passes an empty parameter array so both overloads share one code path.
            return ExecuteSql(SQLString, new OleDbParameter[0]);
        }

        /// <summary>
        /// 执行带参数的SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string SQLString, params OleDbParameter[] cmdParms)
        {
            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                using (OleDbCommand cmd = new OleDbCommand())
                {
                    PrepareCommand(cmd, connection, SQLString, cmdParms);
                    int rows = cmd.ExecuteNonQuery();
                    // Clearing detaches these OleDbParameter objects from the command. OleDb
                    // refuses to add a parameter that still belongs to another collection, so this
                    // lets callers reuse them.
                    cmd.Parameters.Clear();
                    return rows;
                }
            }
        }

        /// <summary>
        /// 执行插入语句，返回新记录的自动编号
        /// </summary>
        public static int ExecuteSqlIndenity(string SQLString, params OleDbParameter[] cmdParms)
        {
            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                using (OleDbCommand cmd = new OleDbCommand())
                {
                    PrepareCommand(cmd, connection, SQLString, cmdParms);
                    cmd.ExecuteNonQuery();
                    // The insert's parameters are removed before the command text changes, so the
                    // identity query runs with no parameters.
                    cmd.Parameters.Clear();
                    // @@IDENTITY reports the last auto-number generated on the current connection.
                    // That is why it must run here, on the same open connection as the insert.
                    cmd.CommandText = "select @@IDENTITY";
                    return Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
        }

        /// <summary>
        /// 执行查询语句，返回第一行第一列
        /// </summary>
        public static object GetSingle(string SQLString, params OleDbParameter[] cmdParms)
        {
            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                using (OleDbCommand cmd = new OleDbCommand())
                {
                    PrepareCommand(cmd, connection, SQLString, cmdParms);
                    // ExecuteScalar returns null when there are no rows and DBNull.Value when the
                    // first column is NULL. Exists handles both cases.
                    object obj = cmd.ExecuteScalar();
                    cmd.Parameters.Clear();
                    return obj;
                }
            }
        }

        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        public static DataSet Query(string SQLString)
        {
            // This overload takes no parameters, so any values must already be written into the
            // SQL string.
            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                DataSet ds = new DataSet();
                // Because the connection is already open, Fill leaves it open, and the using block
                // closes it.
                connection.Open();
                OleDbDataAdapter command = new OleDbDataAdapter(SQLString, connection);
                // Results go into a table named "ds", which callers also reach as Tables[0].
                command.Fill(ds, "ds");
                return ds;
            }
        }

        /// <summary>
        /// 执行带参数的查询语句，返回DataSet
        /// </summary>
        public static DataSet Query(string SQLString, params OleDbParameter[] cmdParms)
        {
            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                using (OleDbCommand cmd = new OleDbCommand())
                {
                    PrepareCommand(cmd, connection, SQLString, cmdParms);
                    DataSet ds = new DataSet();
                    // The adapter reuses the prepared command, so its parameters and open
                    // connection are already in place.
                    OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                    da.Fill(ds, "ds");
                    cmd.Parameters.Clear();
                    return ds;
                }
            }
        }

        /// <summary>
        /// 清空表
        /// </summary>
        public static int Clear(string tableName)
        {
            // The table name is joined into the statement text, and there is no where clause, so
            // every row is deleted. The return value is the number of rows removed.
            return ExecuteSql("delete from " + tableName);
        }

        /// <summary>
        /// Opens the connection only if it is not already open, then sets the text and binds the
        /// parameters. A null parameter array adds no parameters.
        /// </summary>
        private static void PrepareCommand(OleDbCommand cmd, OleDbConnection conn, string cmdText, OleDbParameter[] cmdParms)
        {
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            cmd.CommandType = CommandType.Text;
            if (cmdParms != null)
            {
                foreach (OleDbParameter parm in cmdParms)
                    cmd.Parameters.Add(parm);
            }
        }
    }
}
