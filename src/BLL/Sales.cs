/*
 * Sends Sales add, update and delete calls to the data-access Sales object and builds Model.Sales
 * objects from the first table returned by GetList(strWhere). Integer keys and SellCount are
 * parsed from text, and SDate is parsed with DateTime.Parse. The discount, price, proportion and
 * amount columns are unboxed directly to float, so those columns must be stored as
 * single-precision values.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace DiectMaketing.BLL
{
	/// <summary>
	/// Sales
	/// </summary>
	public class Sales
	{
		private readonly DiectMaketing.DAL.Sales dal=new DiectMaketing.DAL.Sales();
		public Sales()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DiectMaketing.Model.Sales model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(DiectMaketing.Model.Sales model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int SalesID)
		{
			return dal.Delete(SalesID);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<DiectMaketing.Model.Sales> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table is read, and no rows gives an empty list.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 将DataTable解析成实体对象
		/// </summary>
		public List<DiectMaketing.Model.Sales> DataTableToList(DataTable dt)
		{
			List<DiectMaketing.Model.Sales> modelList = new List<DiectMaketing.Model.Sales>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				DiectMaketing.Model.Sales model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new DiectMaketing.Model.Sales();
					if(dt.Rows[n]["SalesID"].ToString()!="")
					{
						model.SalesID=int.Parse(dt.Rows[n]["SalesID"].ToString());
					}
					if(dt.Rows[n]["ProductID"].ToString()!="")
					{
						model.ProductID=int.Parse(dt.Rows[n]["ProductID"].ToString());
					}
					if(dt.Rows[n]["ClientID"].ToString()!="")
					{
						model.ClientID=int.Parse(dt.Rows[n]["ClientID"].ToString());
					}
					// TicketNumber is copied as text and not parsed.
					model.TicketNumber=dt.Rows[n]["TicketNumber"].ToString();
					if(dt.Rows[n]["SDate"].ToString()!="")
					{
						model.SDate=DateTime.Parse(dt.Rows[n]["SDate"].ToString());
					}
					if(dt.Rows[n]["Discount"].ToString()!="")
					{
						// Each float column is checked for NULL first, so a NULL leaves the
						// model's default. A non-NULL cell of another numeric type throws
						// InvalidCastException on the unboxing cast.
						model.Discount=(float)dt.Rows[n]["Discount"];
					}
					if(dt.Rows[n]["SellCount"].ToString()!="")
					{
						model.SellCount=int.Parse(dt.Rows[n]["SellCount"].ToString());
					}
					if(dt.Rows[n]["SellingPrice"].ToString()!="")
					{
						model.SellingPrice=(float)dt.Rows[n]["SellingPrice"];
					}
					if(dt.Rows[n]["ProportionOfNet"].ToString()!="")
					{
						// ProportionOfNet is unboxed as a float here, while the ProductType mapper
						// parses a column of the same name as an int.
						model.ProportionOfNet=(float)dt.Rows[n]["ProportionOfNet"];
					}
					if(dt.Rows[n]["NetAmount"].ToString()!="")
					{
						model.NetAmount=(float)dt.Rows[n]["NetAmount"];
					}
					if(dt.Rows[n]["FactAmount"].ToString()!="")
					{
						model.FactAmount=(float)dt.Rows[n]["FactAmount"];
					}
					if(dt.Rows[n]["Paid"].ToString()!="")
					{
						model.Paid=(float)dt.Rows[n]["Paid"];
					}
					if(dt.Rows[n]["Arrears"].ToString()!="")
					{
						model.Arrears=(float)dt.Rows[n]["Arrears"];
					}
					// Status and DescriptionField are text, and NULL columns become empty strings.
					model.Status=dt.Rows[n]["Status"].ToString();
					model.DescriptionField=dt.Rows[n]["DescriptionField"].ToString();
					modelList.Add(model);
				}
			}
			return modelList;
		}

		#endregion  BasicMethod
	}
}
