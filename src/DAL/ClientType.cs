/*
 * Reads and writes rows of the ClientType table through the shared DbHelperOleDb helper. Each
 * method builds its SQL in a StringBuilder and binds values through an OleDbParameter array. Add
 * and Update take their values from a Model.ClientType object, while Exists and Delete take a
 * single ClientTypeID. No state is kept between calls, so the methods can be called in any order.
 */
using System.Data;
using System.Data.OleDb;
using System.Text;
using DiectMaketing.DBUtility;
namespace DiectMaketing.DAL
{
	/// <summary>
	/// 数据访问类:ClientType
	/// </summary>
	public class ClientType
	{
		public ClientType()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ClientTypeID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [ClientType]");
			strSql.Append(" where [ClientTypeID]=@ClientTypeID ");
			// The OLE DB provider binds parameters by position, not by name, so the order of this
			// array must match the order of the placeholders in the SQL text.
			OleDbParameter[] parameters = {
					new OleDbParameter("@ClientTypeID", OleDbType.Integer,4)			};
			parameters[0].Value = ClientTypeID;

			return DbHelperOleDb.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DiectMaketing.Model.ClientType model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [ClientType](");
			strSql.Append("[ClientTypeName],[TypeColor])");
			strSql.Append(" values (");
			strSql.Append("@ClientTypeName,@TypeColor)");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ClientTypeName", OleDbType.VarChar,255),
					new OleDbParameter("@TypeColor", OleDbType.VarChar,255)};
			parameters[0].Value = model.ClientTypeName;
			parameters[1].Value = model.TypeColor;

			// The helper's result is written back into model.ClientTypeID and then returned, so
			// the caller's model also holds the value after the call.
			model.ClientTypeID = DbHelperOleDb.ExecuteSqlIndenity(strSql.ToString(),parameters);
			return model.ClientTypeID;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(DiectMaketing.Model.ClientType model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [ClientType] set ");
			strSql.Append("[ClientTypeName]=@ClientTypeName,");
			strSql.Append("[TypeColor]=@TypeColor");
			strSql.Append(" where [ClientTypeID]=@ClientTypeID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ClientTypeName", OleDbType.VarChar,255),
					new OleDbParameter("@TypeColor", OleDbType.VarChar,255),
					new OleDbParameter("@ClientTypeID", OleDbType.Integer,4)};
			parameters[0].Value = model.ClientTypeName;
			parameters[1].Value = model.TypeColor;
			parameters[2].Value = model.ClientTypeID;

			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int ClientTypeID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [ClientType] ");
			strSql.Append(" where [ClientTypeID]=@ClientTypeID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ClientTypeID", OleDbType.Integer,4)			};
			parameters[0].Value = ClientTypeID;

			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select [ClientTypeID],[ClientTypeName],[TypeColor] ");
			strSql.Append(" FROM [ClientType] ");
			// strWhere is appended as-is after " where ", so it must be a bare condition such as
			// "ClientTypeID>3". Text that trims to "", such as "  ", returns every row, and a null
			// strWhere throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
