/*
 * Data access for the Purchase table: it checks, inserts, updates and deletes single records by
 * PurchaseID, and lists records either raw or joined with product, type and brand names. The
 * single-record methods pass their values as OleDbParameters through DbHelperOleDb, while both
 * list methods append a caller-supplied filter string to the SQL text. Add writes the new identity
 * back into the model.
 */
using System;

using System.Data;

using System.Data.OleDb;

using System.Text;

using DiectMaketing.DBUtility;

namespace DiectMaketing.DAL
{

    /// <summary>

    /// 数据访问类:Purchase

    /// </summary>

    public class Purchase
    {

        public Purchase()
        { }

        #region  BasicMethod

        /// <summary>

        /// 是否存在该记录

        /// </summary>

        public bool Exists(int PurchaseID)
        {

            // count(1) returns the number of matching rows; DbHelperOleDb.Exists turns that count
            // into the bool result.
            StringBuilder strSql = new StringBuilder();

            strSql.Append("select count(1) from [Purchase]");

            strSql.Append(" where [PurchaseID]=@PurchaseID ");

            OleDbParameter[] parameters = {

					new OleDbParameter("@PurchaseID", OleDbType.Integer,4)			};

            parameters[0].Value = PurchaseID;


            return DbHelperOleDb.Exists(strSql.ToString(), parameters);

        }



        /// <summary>

        /// 增加一条数据

        /// </summary>

        public int Add(DiectMaketing.Model.Purchase model)
        {

            StringBuilder strSql = new StringBuilder();



            strSql.Append("insert into [Purchase](");

            strSql.Append("[ProductID],[PDate],[ProductCount],[ProductPrice],[FactAmount],[Remark],[Sdate])");

            strSql.Append(" values (");

            strSql.Append("@ProductID,@PDate,@ProductCount,@ProductPrice,@FactAmount,@Remark,@Sdate)");

            // OLE DB binds parameters by position, not by name, so this array must follow the
            // order of the @ placeholders in the SQL; the names are only labels.
            OleDbParameter[] parameters = {

					new OleDbParameter("@ProductID", OleDbType.Integer,4),//0
					new OleDbParameter("@PDate", OleDbType.Date),//1
					new OleDbParameter("@ProductCount", OleDbType.Integer,4),//2
					new OleDbParameter("@ProductPrice", OleDbType.Single),//3
					new OleDbParameter("@FactAmount", OleDbType.Single),//4
					new OleDbParameter("@Remark", OleDbType.VarChar,250),//5
					new OleDbParameter("@Sdate", OleDbType.Date)};//6
            parameters[0].Value = model.ProductID;
            parameters[1].Value = model.PDate;
            parameters[2].Value = model.ProductCount;

            parameters[3].Value = model.ProductPrice;

            parameters[4].Value = model.FactAmount;

            parameters[5].Value = model.Remark;

            parameters[6].Value = model.Sdate;

            // The generated ID is stored on the model as well as returned, so callers can read it
            // from either.
            model.PurchaseID = DbHelperOleDb.ExecuteSqlIndenity(strSql.ToString(), parameters);
            return model.PurchaseID;
        }


        /// <summary>

        /// 更新一条数据

        /// </summary>

        public int Update(DiectMaketing.Model.Purchase model)
        {

            StringBuilder strSql = new StringBuilder();

            strSql.Append("update [Purchase] set ");

            strSql.Append("[ProductID]=@ProductID,");

            strSql.Append("[PDate]=@PDate,");

            strSql.Append("[ProductCount]=@ProductCount,");

            strSql.Append("[ProductPrice]=@ProductPrice,");

            strSql.Append("[FactAmount]=@FactAmount,");

            strSql.Append("[Remark]=@Remark,");

            strSql.Append("[Sdate]=@Sdate");



            strSql.Append(" where [PurchaseID]=@PurchaseID ");

            // PurchaseID comes last because its WHERE placeholder follows all the SET
            // placeholders, and binding is by position.
            OleDbParameter[] parameters = {

					new OleDbParameter("@ProductID", OleDbType.Integer,4),//0
					new OleDbParameter("@PDate", OleDbType.Date),//1
					new OleDbParameter("@ProductCount", OleDbType.Integer,4),//2
					new OleDbParameter("@ProductPrice", OleDbType.Single),//3
					new OleDbParameter("@FactAmount", OleDbType.Single),//4
					new OleDbParameter("@Remark", OleDbType.VarChar,250),//5
					new OleDbParameter("@Sdate", OleDbType.Date),//6
					new OleDbParameter("@PurchaseID", OleDbType.Integer,4)};//7
            parameters[0].Value = model.ProductID;
            parameters[1].Value = model.PDate;
            parameters[2].Value = model.ProductCount;

            parameters[3].Value = model.ProductPrice;

            parameters[4].Value = model.FactAmount;

            parameters[5].Value = model.Remark;

            parameters[6].Value = model.Sdate;

            parameters[7].Value = model.PurchaseID;


            // The affected row count; 0 means no record had that PurchaseID.
            int rows = DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);

            return rows;
        }


        /// <summary>

        /// 删除一条数据

        /// </summary>

        public int Delete(int PurchaseID)
        {

            StringBuilder strSql = new StringBuilder();

            strSql.Append("delete from [Purchase] ");

            strSql.Append(" where [PurchaseID]=@PurchaseID ");

            OleDbParameter[] parameters = {

					new OleDbParameter("@PurchaseID", OleDbType.Integer,4)			};

            parameters[0].Value = PurchaseID;



            // The deleted row count; 0 when no record matched.
            int rows = DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);

            return rows;
        }
        #endregion  BasicMethod



        /// <summary>

        /// 获得数据列表

        /// </summary>

        public DataSet GetLists(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();

            // The aliases serve as display column headers, so the resulting DataSet carries
            // ready-made captions.
            strSql.Append("select pur.[PurchaseID] as 编号,pinfo.[ProductName] as 产品名称,b.[BrandName] as 品牌,t.[TypeName] as 类型,pur.[PDate] as 进货时间,pur.[ProductCount] as 数量,pur.[ProductPrice] as 价格,pur.[FactAmount] as 金额,pur.[Remark] as 备注 ");

            // Jet requires each extra join to be wrapped in parentheses; the left joins keep
            // purchases whose product, type or brand row is missing, with null names. The brand is
            // reached through the type's BrandID, not through the product.
            strSql.Append(" FROM (([Purchase] AS pur LEFT JOIN [ProductInfo] AS pinfo ON pinfo.ProductID=pur.ProductID) LEFT JOIN  [ProductType] AS t on t.[TypeID]=pinfo.[TypeKeyinID]) LEFT JOIN [ProductBrand] AS b on t.[BrandID]=b.[BrandID]");

            // Unlike GetList, strWhere is appended as-is with no " where " prefix, so the caller
            // must supply the WHERE keyword and a leading space.
            if (strWhere.Trim() != "")
            {

                strSql.Append(strWhere);

            }



            return DbHelperOleDb.Query(strSql.ToString());
        }



        /// <summary>

        /// 获得数据列表

        /// </summary>

        public DataSet GetList(string strWhere)
        {

            StringBuilder strSql = new StringBuilder();

            strSql.Append("select [PurchaseID],[ProductID],[PDate],[ProductCount],[ProductPrice],[FactAmount],[Remark],[Sdate] ");

            strSql.Append(" FROM [Purchase] ");

            if (strWhere.Trim() != "")
            {

                // Here " where " is added, so callers pass only the condition itself.
                strSql.Append(" where " + strWhere);

            }

            return DbHelperOleDb.Query(strSql.ToString());


        }


    }
}
