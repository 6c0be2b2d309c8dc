/*
 * Gives read-only access to the helpword table. GetModel loads one row by its ids key into a model
 * object. Two GetList overloads return DataSets filtered by where text from the caller, and the
 * second can also cap and order the rows.
 */
using System.Data;
using System.Data.OleDb;
using System.Text;
using DiectMaketing.DBUtility;
namespace DiectMaketing.DAL
{
	/// <summary>
	/// 数据访问类:helpword
	/// </summary>
	public class helpword
	{
		public helpword()
		{}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public DiectMaketing.Model.helpword GetModel(int ids)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select [ids],[strtext],[names],[mark] from [helpword] ");
			strSql.Append(" where [ids]=@ids ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ids", OleDbType.Integer,4)			};
			parameters[0].Value = ids;

			DataSet ds=DbHelperOleDb.Query(strSql.ToString(),parameters);
			// Returns null when no row matches, so callers must check before using the result.
			if(ds.Tables[0].Rows.Count==0)
			{
				return null;
			}
			DataRow row=ds.Tables[0].Rows[0];
			DiectMaketing.Model.helpword model=new DiectMaketing.Model.helpword();
			// DBNull.ToString() gives "", so ids and mark are parsed only when the column holds a
			// value. Otherwise the model keeps its default of 0. The mark column is stored in the
			// property Mark.
			if(row["ids"].ToString()!="")
			{
				model.ids=int.Parse(row["ids"].ToString());
			}
			// A NULL text column becomes "" rather than null, because DBNull.ToString() returns an
			// empty string.
			model.strtext=row["strtext"].ToString();
			model.names=row["names"].ToString();
			if(row["mark"].ToString()!="")
			{
				model.Mark=int.Parse(row["mark"].ToString());
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select [ids],[strtext],[names],[mark] ");
			strSql.Append(" FROM [helpword] ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of 0 or less leaves out the top clause and returns all matching rows. For
			// example, Top = 5 produces "select  top 5  [ids],...".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" [ids],[strtext],[names],[mark] ");
			strSql.Append(" FROM [helpword] ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The order clause is always appended, so filedOrder must be a non-empty ordering such
			// as "ids desc".
			strSql.Append(" order by " + filedOrder);
			return DbHelperOleDb.Query(strSql.ToString());
		}
	}
}
