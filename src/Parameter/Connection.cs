/*
 * Holds one SqlConnection, built once when the class is first used from the appSettings
 * ConnectionString entry; every caller gets that same shared instance.
 */
using System.Configuration;
using System.Data.SqlClient;

namespace Parameter
{
	/// <summary>
	/// 帐号服务器的连接,连接字符串取自程序配置文件的 appSettings["ConnectionString"]
	/// </summary>
	public class Connection
	{
		private static SqlConnection _sqlconnection = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]);

		public static SqlConnection SqlConnection
		{
			get
			{
				return _sqlconnection;
			}
		}
	}
}
