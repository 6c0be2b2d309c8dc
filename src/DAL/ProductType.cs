/*
 * Maps rows of the ProductType table to and from DiectMaketing.Model.ProductType objects by
 * building SQL text and passing it to DbHelperOleDb. Add, Update and Delete send parameterized
 * statements, and Add also writes the generated key back onto the model it was given. GetList runs
 * a select with no parameters and appends the caller's filter text unchanged. Each call goes
 * through the helper, which opens and disposes its own connection, so no state is carried between
 * calls.
 */
using System.Data;
using System.Data.OleDb;
using System.Text;
using DiectMaketing.DBUtility;
namespace DiectMaketing.DAL
{
	/// <summary>
	/// 数据访问类:ProductType
	/// </summary>
	public class ProductType
	{
		public ProductType()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DiectMaketing.Model.ProductType model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [ProductType](");
			strSql.Append("[BrandID],[TypeName],[ProportionOfNet])");
			strSql.Append(" values (");
			strSql.Append("@BrandID,@TypeName,@ProportionOfNet)");
			// OleDb binds parameters by position, not by name, so this array must follow the
			// placeholder order in the SQL text: BrandID, TypeName, ProportionOfNet.
			OleDbParameter[] parameters = {
					new OleDbParameter("@BrandID", OleDbType.Integer,4),
					new OleDbParameter("@TypeName", OleDbType.VarChar,255),
					new OleDbParameter("@ProportionOfNet", OleDbType.Integer,4)};
			parameters[0].Value = model.BrandID;
			parameters[1].Value = model.TypeName;
			parameters[2].Value = model.ProportionOfNet;

			// ExecuteSqlIndenity runs the insert and then reads the new auto-number on the same
			// connection. The value is stored on the model before it is returned, so the caller's
			// object carries its new TypeID.
			model.TypeID = DbHelperOleDb.ExecuteSqlIndenity(strSql.ToString(),parameters);
			return model.TypeID;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(DiectMaketing.Model.ProductType model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [ProductType] set ");
			strSql.Append("[BrandID]=@BrandID,");
			strSql.Append("[TypeName]=@TypeName,");
			strSql.Append("[ProportionOfNet]=@ProportionOfNet");
			strSql.Append(" where [TypeID]=@TypeID ");
			// TypeID is last because its placeholder is in the where clause, after the set list.
			// Moving it would shift every value one position.
			OleDbParameter[] parameters = {
					new OleDbParameter("@BrandID", OleDbType.Integer,4),
					new OleDbParameter("@TypeName", OleDbType.VarChar,255),
					new OleDbParameter("@ProportionOfNet", OleDbType.Integer,4),
					new OleDbParameter("@TypeID", OleDbType.Integer,4)};
			parameters[0].Value = model.BrandID;
			parameters[1].Value = model.TypeName;
			parameters[2].Value = model.ProportionOfNet;
			parameters[3].Value = model.TypeID;

			// Returns the number of rows changed, so 0 means no row had this TypeID.
			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int TypeID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [ProductType] ");
			strSql.Append(" where [TypeID]=@TypeID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@TypeID", OleDbType.Integer,4)			};
			parameters[0].Value = TypeID;

			// Returns the count of deleted rows, either 0 or the number of rows with this TypeID.
			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select [TypeID],[BrandID],[TypeName],[ProportionOfNet] ");
			strSql.Append(" FROM [ProductType] ");
			// An empty or whitespace-only filter returns every row, and a null filter throws on
			// Trim. Any other text is placed after "where" as it stands, so it must be valid SQL
			// for this table's columns.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
