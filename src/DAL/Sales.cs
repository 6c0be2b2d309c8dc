/*
 * Reads and writes rows of the [Sales] table through OLE DB. Each method builds its SQL as text
 * and hands it, with a parameter array, to DbHelperOleDb. Add, Update and Delete change single
 * rows keyed by SalesID, and Exists counts rows with a given SalesID. GetList returns the raw
 * Sales columns, while GetLists joins in product and client names and renames every column to a
 * display caption. The class keeps no fields, so its methods can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using DiectMaketing.DBUtility;
namespace DiectMaketing.DAL
{
	/// <summary>
	/// 数据访问类:Sales
	/// </summary>
	public class Sales
	{
		public Sales()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int SalesID)
		{
			// The query counts matching rows rather than fetching them; DbHelperOleDb.Exists
			// receives that count query and its result is returned as is.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [Sales]");
			strSql.Append(" where [SalesID]=@SalesID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@SalesID", OleDbType.Integer,4)			};
			parameters[0].Value = SalesID;

			return DbHelperOleDb.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DiectMaketing.Model.Sales model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [Sales](");
			strSql.Append("[ProductID],[ClientID],[TicketNumber],[SDate],[Discount],[SellCount],[SellingPrice],[ProportionOfNet],[NetAmount],[FactAmount],[Paid],[Arrears],[Status],[DescriptionField])");
			strSql.Append(" values (");
			strSql.Append("@ProductID,@ClientID,@TicketNumber,@SDate,@Discount,@SellCount,@SellingPrice,@ProportionOfNet,@NetAmount,@FactAmount,@Paid,@Arrears,@Status,@DescriptionField)");
			// OLE DB binds parameters by position, not by name, so this array must list the fields
			// in the same order as the placeholders in the values clause; swapping two entries
			// would write one column's value into another.
			OleDbParameter[] parameters = {
					new OleDbParameter("@ProductID", OleDbType.Integer,4),
					new OleDbParameter("@ClientID", OleDbType.Integer,4),
					new OleDbParameter("@TicketNumber", OleDbType.VarChar,50),
					new OleDbParameter("@SDate", OleDbType.Date),
					new OleDbParameter("@Discount", OleDbType.Single),
					new OleDbParameter("@SellCount", OleDbType.Integer,4),
					new OleDbParameter("@SellingPrice", OleDbType.Single),
					new OleDbParameter("@ProportionOfNet", OleDbType.Single),
					new OleDbParameter("@NetAmount", OleDbType.Single),
					new OleDbParameter("@FactAmount", OleDbType.Single),
					new OleDbParameter("@Paid", OleDbType.Single),
					new OleDbParameter("@Arrears", OleDbType.Single),
					new OleDbParameter("@Status", OleDbType.VarChar,50),
					new OleDbParameter("@DescriptionField", OleDbType.VarChar,250)};
			parameters[0].Value = model.ProductID;
			parameters[1].Value = model.ClientID;
			parameters[2].Value = model.TicketNumber;
			parameters[3].Value = model.SDate;
			parameters[4].Value = model.Discount;
			parameters[5].Value = model.SellCount;
			parameters[6].Value = model.SellingPrice;
			parameters[7].Value = model.ProportionOfNet;
			parameters[8].Value = model.NetAmount;
			parameters[9].Value = model.FactAmount;
			parameters[10].Value = model.Paid;
			parameters[11].Value = model.Arrears;
			parameters[12].Value = model.Status;
			parameters[13].Value = model.DescriptionField;

			// SalesID is not in the insert list; the value ExecuteSqlIndenity returns is written
			// into model.SalesID and then returned, so the caller's model also carries it
			// afterwards.
			model.SalesID = DbHelperOleDb.ExecuteSqlIndenity(strSql.ToString(),parameters);
			return model.SalesID;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(DiectMaketing.Model.Sales model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [Sales] set ");
			strSql.Append("[ProductID]=@ProductID,");
			strSql.Append("[ClientID]=@ClientID,");
			strSql.Append("[TicketNumber]=@TicketNumber,");
			strSql.Append("[SDate]=@SDate,");
			strSql.Append("[Discount]=@Discount,");
			strSql.Append("[SellCount]=@SellCount,");
			strSql.Append("[SellingPrice]=@SellingPrice,");
			strSql.Append("[ProportionOfNet]=@ProportionOfNet,");
			strSql.Append("[NetAmount]=@NetAmount,");
			strSql.Append("[FactAmount]=@FactAmount,");
			strSql.Append("[Paid]=@Paid,");
			strSql.Append("[Arrears]=@Arrears,");
			strSql.Append("[Status]=@Status,");
			strSql.Append("[DescriptionField]=@DescriptionField");
			strSql.Append(" where [SalesID]=@SalesID ");
			// SalesID comes last because its placeholder follows every set column in the text;
			// with positional binding, moving it earlier would shift every value by one slot and
			// key the where clause on the wrong value.
			OleDbParameter[] parameters = {
					new OleDbParameter("@ProductID", OleDbType.Integer,4),
					new OleDbParameter("@ClientID", OleDbType.Integer,4),
					new OleDbParameter("@TicketNumber", OleDbType.VarChar,50),
					new OleDbParameter("@SDate", OleDbType.Date),
					new OleDbParameter("@Discount", OleDbType.Single),
					new OleDbParameter("@SellCount", OleDbType.Integer,4),
					new OleDbParameter("@SellingPrice", OleDbType.Single),
					new OleDbParameter("@ProportionOfNet", OleDbType.Single),
					new OleDbParameter("@NetAmount", OleDbType.Single),
					new OleDbParameter("@FactAmount", OleDbType.Single),
					new OleDbParameter("@Paid", OleDbType.Single),
					new OleDbParameter("@Arrears", OleDbType.Single),
					new OleDbParameter("@Status", OleDbType.VarChar,50),
					new OleDbParameter("@DescriptionField", OleDbType.VarChar,250),
					new OleDbParameter("@SalesID", OleDbType.Integer,4)};
			parameters[0].Value = model.ProductID;
			parameters[1].Value = model.ClientID;
			parameters[2].Value = model.TicketNumber;
			parameters[3].Value = model.SDate;
			parameters[4].Value = model.Discount;
			parameters[5].Value = model.SellCount;
			parameters[6].Value = model.SellingPrice;
			parameters[7].Value = model.ProportionOfNet;
			parameters[8].Value = model.NetAmount;
			parameters[9].Value = model.FactAmount;
			parameters[10].Value = model.Paid;
			parameters[11].Value = model.Arrears;
			parameters[12].Value = model.Status;
			parameters[13].Value = model.DescriptionField;
			parameters[14].Value = model.SalesID;

			// Every listed column is overwritten from the model, so a partly filled model replaces
			// the stored values rather than merging with them.
			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int SalesID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [Sales] ");
			strSql.Append(" where [SalesID]=@SalesID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@SalesID", OleDbType.Integer,4)			};
			parameters[0].Value = SalesID;

			// Only rows whose SalesID equals the argument are removed; the helper's return value
			// is passed straight back.
			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetLists(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Each column is renamed to a display caption, so code reading this DataSet must use
			// these aliases as column names, not the table's field names.
			strSql.Append("select sal.[SalesID] as 编号,pinfo.[ProductName] as 产品名称,cinfo.[ClientName] as 客户名称,sal.[TicketNumber] as 票号,sal.[SDate] as 日期,sal.[Discount] as 折扣,sal.[SellCount] as 购买数量,sal.[SellingPrice] as 售价,sal.[ProportionOfNet] as 净额比例,sal.[NetAmount] as 净额,sal.[FactAmount] as 销售标识,sal.[Paid] as 付款,sal.[Arrears] as 欠款,sal.[Status] as 状态,sal.[DescriptionField] as 说明 ");
			// Left joins keep a sale whose ProductID or ClientID has no match, giving a null
			// product or client name. The first join is parenthesised so the second applies to its
			// result. ProductID and ClientID exist in more than one joined table, so a strWhere
			// condition on them needs the sal, pinfo or cinfo prefix.
			strSql.Append(" FROM ([Sales] sal left join [ProductInfo] pinfo on sal.[ProductID]=pinfo.[ProductID]) left join [ClientInfo] cinfo on sal.[ClientID]=cinfo.[ClientID]");
			// strWhere is appended verbatim after where; an empty or all-whitespace string returns
			// every joined row, while null throws at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Field names come back unchanged, one row per Sales record, so strWhere here refers
			// to plain Sales columns with no table prefix.
			strSql.Append("select [SalesID],[ProductID],[ClientID],[TicketNumber],[SDate],[Discount],[SellCount],[SellingPrice],[ProportionOfNet],[NetAmount],[FactAmount],[Paid],[Arrears],[Status],[DescriptionField] ");
			strSql.Append(" FROM [Sales] ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
