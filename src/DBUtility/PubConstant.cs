/*
 * Supplies the OLE DB connection string for a Jet database file stored at Data\Data.mdb under the
 * application's base directory, building it on first read and caching it in a static field.
 */
using System;
using System.Web;
namespace DiectMaketing.DBUtility
{
    /// <summary>
    /// 数据库连接字符串
    /// </summary>
    public class PubConstant
    {
        private static string _connectionString = string.Empty;

        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                if (string.Empty == _connectionString)
                {
                    // The relative path is appended directly after ApplicationBase, so a base of
                    // C:\App\ gives a data source of C:\App\Data\Data.mdb.
                    _connectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}Data\\Data.mdb;Persist Security Info=True", AppDomain.CurrentDomain.SetupInformation.ApplicationBase);
                }
                return _connectionString;
            }
        }

        public static string GetConnectionString(string configName)
        {
            return ConnectionString;
        }
    }

}
