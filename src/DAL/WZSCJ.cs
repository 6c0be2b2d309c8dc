/*
 * Data access for the Wzscj table, whose rows hold WID, UrlName, Url and Remark. Each method
 * builds its SQL in a StringBuilder and binds values through an OleDbParameter array. It then
 * passes both to DbHelperOleDb to run; GetList is the exception and binds no parameters.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using DiectMaketing.DBUtility;
namespace DiectMaketing.DAL
{
	/// <summary>
	/// 数据访问类:Wzscj
	/// </summary>
	public class Wzscj
	{
		public Wzscj()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int WID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [Wzscj]");
			strSql.Append(" where [WID]=@WID ");
			// OleDb binds parameters by position, so the array order must match the placeholder
			// order in the SQL.
			OleDbParameter[] parameters = {
					new OleDbParameter("@WID", OleDbType.Integer,4)			};
			parameters[0].Value = WID;

			return DbHelperOleDb.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DiectMaketing.Model.Wzscj model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [Wzscj](");
			strSql.Append("[UrlName],[Url],[Remark])");
			strSql.Append(" values (");
			strSql.Append("@UrlName,@Url,@Remark)");
			OleDbParameter[] parameters = {
					new OleDbParameter("@UrlName", OleDbType.VarChar,255),
					new OleDbParameter("@Url", OleDbType.VarChar,255),
					new OleDbParameter("@Remark", OleDbType.VarChar,255)};
			parameters[0].Value = model.UrlName;
			parameters[1].Value = model.Url;
			parameters[2].Value = model.Remark;

			// ExecuteSqlIndenity runs the insert and returns the new row's identity. That value is
			// written back into model.WID so the caller's object carries its key, and the same
			// number is returned.
			model.WID=DbHelperOleDb.ExecuteSqlIndenity(strSql.ToString(),parameters);

			return model.WID;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(DiectMaketing.Model.Wzscj model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [Wzscj] set ");
			strSql.Append("[UrlName]=@UrlName,");
			strSql.Append("[Url]=@Url,");
			strSql.Append("[Remark]=@Remark");
			strSql.Append(" where [WID]=@WID ");
			// @WID comes last here because it is last in the statement; OleDb ignores the names,
			// so reordering entries would bind values to the wrong columns.
			OleDbParameter[] parameters = {
					new OleDbParameter("@UrlName", OleDbType.VarChar,255),
					new OleDbParameter("@Url", OleDbType.VarChar,255),
					new OleDbParameter("@Remark", OleDbType.VarChar,255),
					new OleDbParameter("@WID", OleDbType.Integer,4)};
			parameters[0].Value = model.UrlName;
			parameters[1].Value = model.Url;
			parameters[2].Value = model.Remark;
			parameters[3].Value = model.WID;

			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int WID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [Wzscj] ");
			strSql.Append(" where [WID]=@WID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@WID", OleDbType.Integer,4)			};
			parameters[0].Value = WID;

			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select [WID],[UrlName],[Url],[Remark] ");
			strSql.Append(" FROM [Wzscj] ");
			// A null strWhere throws at Trim, and a whitespace-only one adds no where clause. Any
			// other text is appended after where exactly as given, e.g. "Url like '%a%'".
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
