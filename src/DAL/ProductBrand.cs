/*
 * Handles rows of the ProductBrand table, each holding a brand name and a remark and keyed by
 * BrandID. Add and Update bind model values as VarChar parameters, Delete takes a BrandID, and
 * GetList returns a DataSet with an optional filter. All SQL runs through the static DbHelperOleDb
 * helper. Brand names reach product listings indirectly, through the product type joined in
 * ProductInfo.GetLists.
 */
using System.Data;
using System.Data.OleDb;
using System.Text;
using DiectMaketing.DBUtility;
namespace DiectMaketing.DAL
{
	/// <summary>
	/// 数据访问类:ProductBrand
	/// </summary>
	public class ProductBrand
	{
		public ProductBrand()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DiectMaketing.Model.ProductBrand model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [ProductBrand](");
			strSql.Append("[BrandName],[BrandRemark])");
			strSql.Append(" values (");
			strSql.Append("@BrandName,@BrandRemark)");
			OleDbParameter[] parameters = {
					new OleDbParameter("@BrandName", OleDbType.VarChar,255),
					new OleDbParameter("@BrandRemark", OleDbType.VarChar,255)};
			parameters[0].Value = model.BrandName;
			parameters[1].Value = model.BrandRemark;

			// The helper's result is assigned to model.BrandID and returned, so the model and the
			// return value agree.
			model.BrandID = DbHelperOleDb.ExecuteSqlIndenity(strSql.ToString(),parameters);
			return model.BrandID;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(DiectMaketing.Model.ProductBrand model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [ProductBrand] set ");
			strSql.Append("[BrandName]=@BrandName,");
			strSql.Append("[BrandRemark]=@BrandRemark");
			strSql.Append(" where [BrandID]=@BrandID ");
			// Binding is positional, so @BrandID stays after the two set values, matching the
			// where clause at the end of the SQL.
			OleDbParameter[] parameters = {
					new OleDbParameter("@BrandName", OleDbType.VarChar,255),
					new OleDbParameter("@BrandRemark", OleDbType.VarChar,255),
					new OleDbParameter("@BrandID", OleDbType.Integer,4)};
			parameters[0].Value = model.BrandName;
			parameters[1].Value = model.BrandRemark;
			parameters[2].Value = model.BrandID;

			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int BrandID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [ProductBrand] ");
			strSql.Append(" where [BrandID]=@BrandID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@BrandID", OleDbType.Integer,4)			};
			parameters[0].Value = BrandID;

			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select [BrandID],[BrandName],[BrandRemark] ");
			strSql.Append(" FROM [ProductBrand] ");
			// An empty or whitespace filter returns all brands. Otherwise the text follows " where
			// " unchanged, for example "BrandName='X'".
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
