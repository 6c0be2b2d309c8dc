/*
 * Stores entries in the Course table, each made of a date (CData) and a path string (CPath), keyed
 * by CourseID. Add, Update and Delete send parameterized SQL through DbHelperOleDb, and GetList
 * returns the rows as a DataSet. There is no Exists method here.
 */
using System.Data;
using System.Data.OleDb;
using System.Text;
using DiectMaketing.DBUtility;
namespace DiectMaketing.DAL
{
	/// <summary>
	/// 数据访问类:Course
	/// </summary>
	public class Course
	{
		public Course()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DiectMaketing.Model.Course model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [Course](");
			strSql.Append("[CData],[CPath])");
			strSql.Append(" values (");
			strSql.Append("@CData,@CPath)");
			OleDbParameter[] parameters = {
					new OleDbParameter("@CData", OleDbType.Date),
					new OleDbParameter("@CPath", OleDbType.VarChar,255)};
			parameters[0].Value = model.CData;
			parameters[1].Value = model.CPath;

			// The helper's result is stored in model.CourseID and returned, so the caller sees it
			// on both.
			model.CourseID = DbHelperOleDb.ExecuteSqlIndenity(strSql.ToString(),parameters);
			return model.CourseID;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(DiectMaketing.Model.Course model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [Course] set ");
			strSql.Append("[CData]=@CData,");
			strSql.Append("[CPath]=@CPath");
			strSql.Append(" where [CourseID]=@CourseID ");
			// Binding is positional, so @CourseID must stay third to match the where clause that
			// follows the two set assignments.
			OleDbParameter[] parameters = {
					new OleDbParameter("@CData", OleDbType.Date),
					new OleDbParameter("@CPath", OleDbType.VarChar,255),
					new OleDbParameter("@CourseID", OleDbType.Integer,4)};
			parameters[0].Value = model.CData;
			parameters[1].Value = model.CPath;
			parameters[2].Value = model.CourseID;

			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int CourseID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [Course] ");
			strSql.Append(" where [CourseID]=@CourseID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@CourseID", OleDbType.Integer,4)			};
			parameters[0].Value = CourseID;

			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select [CourseID],[CData],[CPath] ");
			strSql.Append(" FROM [Course] ");
			// strWhere is inserted verbatim after " where ". For example, "CourseID>10" yields
			// "select [CourseID],[CData],[CPath]  FROM [Course]  where CourseID>10".
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
