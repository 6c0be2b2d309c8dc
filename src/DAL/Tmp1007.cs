/*
 * Reads and writes the Tmp1007 table through DbHelperOleDb. Here the caller supplies TmpId on
 * insert, so Add returns the affected-row count rather than a generated key. Update changes only
 * TmpValue and finds the row by TmpId, and Delete removes rows by the same key.
 */
using System.Data;
using System.Data.OleDb;
using System.Text;
using DiectMaketing.DBUtility;
namespace DiectMaketing.DAL
{
	/// <summary>
	/// 数据访问类:Tmp1007(TmpId 不是自动编号)
	/// </summary>
	public class Tmp1007
	{
		public Tmp1007()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DiectMaketing.Model.Tmp1007 model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [Tmp1007](");
			strSql.Append("[TmpId],[TmpValue])");
			strSql.Append(" values (");
			strSql.Append("@TmpId,@TmpValue)");
			// The order must match the values list, TmpId then TmpValue, because OleDb matches
			// parameters by position.
			OleDbParameter[] parameters = {
					new OleDbParameter("@TmpId", OleDbType.Integer,4),
					new OleDbParameter("@TmpValue", OleDbType.VarChar,255)};
			parameters[0].Value = model.TmpId;
			parameters[1].Value = model.TmpValue;

			// Returns the number of inserted rows, not an id, because the caller already chose
			// TmpId.
			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(DiectMaketing.Model.Tmp1007 model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [Tmp1007] set ");
			strSql.Append("[TmpValue]=@TmpValue");
			strSql.Append(" where [TmpId]=@TmpId ");
			// TmpValue comes before TmpId because the set clause precedes the where clause and
			// binding is positional.
			OleDbParameter[] parameters = {
					new OleDbParameter("@TmpValue", OleDbType.VarChar,255),
					new OleDbParameter("@TmpId", OleDbType.Integer,4)};
			parameters[0].Value = model.TmpValue;
			parameters[1].Value = model.TmpId;

			// A result of 0 means no row had this TmpId, and nothing was changed.
			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int TmpId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [Tmp1007] ");
			strSql.Append(" where [TmpId]=@TmpId ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@TmpId", OleDbType.Integer,4)			};
			parameters[0].Value = TmpId;

			// Returns 0 when no row has that TmpId.
			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select [TmpId],[TmpValue] ");
			strSql.Append(" FROM [Tmp1007] ");
			// A blank filter returns the whole table. Any other text is appended after "where"
			// unchanged.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
