/*
 * Manages the ProductInfo table, which holds product codes, a type link (TypeKeyinID), name, image
 * data, specification, price, shelf life, points, stock count, production date and remark. Add,
 * Update, Delete and Exists use positional OleDbParameters through DbHelperOleDb. GetList reads
 * the table alone. GetLists joins the product type and, through it, the brand, and returns
 * display-named columns.
 */
using System.Data;
using System.Data.OleDb;
using System.Text;
using DiectMaketing.DBUtility;
namespace DiectMaketing.DAL
{
	/// <summary>
	/// 数据访问类:ProductInfo
	/// </summary>
	public class ProductInfo
	{
		public ProductInfo()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ProductID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [ProductInfo]");
			strSql.Append(" where [ProductID]=@ProductID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ProductID", OleDbType.Integer,4)			};
			parameters[0].Value = ProductID;

			return DbHelperOleDb.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DiectMaketing.Model.ProductInfo model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [ProductInfo](");
			strSql.Append("[PID],[TypeKeyinID],[ProductName],[ProductImagePath],[Specification],[Pricing],[Shelflife],[Points],[Count],[ProductionDate],[Remark])");
			strSql.Append(" values (");
			strSql.Append("@PID,@TypeKeyinID,@ProductName,@ProductImagePath,@Specification,@Pricing,@Shelflife,@Points,@Count,@ProductionDate,@Remark)");
			// Eleven parameters match the insert list in order. Pricing and Points are bound as
			// Single, ProductImagePath as VarBinary, ProductionDate as Date, and the integer
			// fields PID, TypeKeyinID, Shelflife and Count use size 4.
			OleDbParameter[] parameters = {
					new OleDbParameter("@PID", OleDbType.Integer,4),
					new OleDbParameter("@TypeKeyinID", OleDbType.Integer,4),
					new OleDbParameter("@ProductName", OleDbType.VarChar,255),
					new OleDbParameter("@ProductImagePath", OleDbType.VarBinary),
					new OleDbParameter("@Specification", OleDbType.VarChar,255),
					new OleDbParameter("@Pricing", OleDbType.Single),
					new OleDbParameter("@Shelflife", OleDbType.Integer,4),
					new OleDbParameter("@Points", OleDbType.Single),
					new OleDbParameter("@Count", OleDbType.Integer,4),
					new OleDbParameter("@ProductionDate", OleDbType.Date),
					new OleDbParameter("@Remark", OleDbType.VarChar,255)};
			parameters[0].Value = model.PID;
			parameters[1].Value = model.TypeKeyinID;
			parameters[2].Value = model.ProductName;
			parameters[3].Value = model.ProductImagePath;
			parameters[4].Value = model.Specification;
			parameters[5].Value = model.Pricing;
			parameters[6].Value = model.Shelflife;
			parameters[7].Value = model.Points;
			parameters[8].Value = model.Count;
			parameters[9].Value = model.ProductionDate;
			parameters[10].Value = model.Remark;

			// The helper's result is stored into model.ProductID and returned.
			model.ProductID = DbHelperOleDb.ExecuteSqlIndenity(strSql.ToString(),parameters);
			return model.ProductID;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(DiectMaketing.Model.ProductInfo model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [ProductInfo] set ");
			strSql.Append("[PID]=@PID,");
			strSql.Append("[TypeKeyinID]=@TypeKeyinID,");
			strSql.Append("[ProductName]=@ProductName,");
			strSql.Append("[ProductImagePath]=@ProductImagePath,");
			strSql.Append("[Specification]=@Specification,");
			strSql.Append("[Pricing]=@Pricing,");
			strSql.Append("[Shelflife]=@Shelflife,");
			strSql.Append("[Points]=@Points,");
			strSql.Append("[Count]=@Count,");
			strSql.Append("[ProductionDate]=@ProductionDate,");
			strSql.Append("[Remark]=@Remark");
			strSql.Append(" where [ProductID]=@ProductID ");
			// The eleven set values come first and @ProductID comes twelfth, to match the where
			// clause. The positions must stay aligned with the set list.
			OleDbParameter[] parameters = {
					new OleDbParameter("@PID", OleDbType.Integer,4),
					new OleDbParameter("@TypeKeyinID", OleDbType.Integer,4),
					new OleDbParameter("@ProductName", OleDbType.VarChar,255),
					new OleDbParameter("@ProductImagePath", OleDbType.VarBinary),
					new OleDbParameter("@Specification", OleDbType.VarChar,255),
					new OleDbParameter("@Pricing", OleDbType.Single),
					new OleDbParameter("@Shelflife", OleDbType.Integer,4),
					new OleDbParameter("@Points", OleDbType.Single),
					new OleDbParameter("@Count", OleDbType.Integer,4),
					new OleDbParameter("@ProductionDate", OleDbType.Date),
					new OleDbParameter("@Remark", OleDbType.VarChar,255),
					new OleDbParameter("@ProductID", OleDbType.Integer,4)};
			parameters[0].Value = model.PID;
			parameters[1].Value = model.TypeKeyinID;
			parameters[2].Value = model.ProductName;
			parameters[3].Value = model.ProductImagePath;
			parameters[4].Value = model.Specification;
			parameters[5].Value = model.Pricing;
			parameters[6].Value = model.Shelflife;
			parameters[7].Value = model.Points;
			parameters[8].Value = model.Count;
			parameters[9].Value = model.ProductionDate;
			parameters[10].Value = model.Remark;
			parameters[11].Value = model.ProductID;

			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int ProductID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [ProductInfo] ");
			strSql.Append(" where [ProductID]=@ProductID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ProductID", OleDbType.Integer,4)			};
			parameters[0].Value = ProductID;

			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select [ProductID],[PID],[TypeKeyinID],[ProductName],[ProductImagePath],[Specification],[Pricing],[Shelflife],[Points],[Count],[ProductionDate],[Remark] ");
			strSql.Append(" FROM [ProductInfo] ");
			// strWhere is appended after the table name unchanged. For example, "TypeKeyinID=2"
			// lists the products of one type.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得数据列表(显示用列名)
		/// </summary>
		public DataSet GetLists(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// The display columns leave out TypeKeyinID, ProductImagePath and ProductionDate. In
			// their place they add the brand name and type name taken from the joined tables.
			strSql.Append("select pinfo.[ProductID] as 编号,pinfo.[PID] as 产品编号,pinfo.[ProductName] as 产品名称,b.[BrandName] as 品牌,t.[TypeName] as 类型,pinfo.[Specification] as 规格,pinfo.[Pricing] as 定价,pinfo.[Points] as 积分,pinfo.[Shelflife] as 保质期,pinfo.[Count] as 库存,pinfo.[Remark] as 备注 ");
			// Both joins are LEFT JOINs, so a product whose TypeKeyinID matches no type still
			// appears, with empty type and brand. The brand is found through the type's BrandID,
			// not through any column of the product. The parentheses group the first join so that
			// the second join applies to its result.
			strSql.Append(" FROM ([ProductInfo] AS pinfo LEFT JOIN [ProductType] AS t ON t.[TypeID]=pinfo.[TypeKeyinID]) LEFT JOIN [ProductBrand] AS b ON t.[BrandID]=b.[BrandID] ");
			// Because three tables are joined, filter text should qualify columns with the aliases
			// pinfo, t or b, for example "pinfo.[Count]<10". BrandID in particular exists in both
			// t and b.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
