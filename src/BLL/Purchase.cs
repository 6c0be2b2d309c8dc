/*
 * Passes Purchase add, update and delete calls to the data-access Purchase object and converts the
 * first table from GetList(strWhere) into Model.Purchase objects. Ids, counts and the two dates go
 * through int.Parse and DateTime.Parse. The two money columns are unboxed straight to float.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace DiectMaketing.BLL
{
	/// <summary>
	/// Purchase
	/// </summary>
	public class Purchase
	{
		private readonly DiectMaketing.DAL.Purchase dal=new DiectMaketing.DAL.Purchase();
		public Purchase()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DiectMaketing.Model.Purchase model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(DiectMaketing.Model.Purchase model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int PurchaseID)
		{
			return dal.Delete(PurchaseID);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<DiectMaketing.Model.Purchase> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// An empty result table gives an empty list.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 将DataTable解析成实体对象
		/// </summary>
		public List<DiectMaketing.Model.Purchase> DataTableToList(DataTable dt)
		{
			List<DiectMaketing.Model.Purchase> modelList = new List<DiectMaketing.Model.Purchase>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				DiectMaketing.Model.Purchase model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new DiectMaketing.Model.Purchase();
					if(dt.Rows[n]["PurchaseID"].ToString()!="")
					{
						model.PurchaseID=int.Parse(dt.Rows[n]["PurchaseID"].ToString());
					}
					if(dt.Rows[n]["ProductID"].ToString()!="")
					{
						model.ProductID=int.Parse(dt.Rows[n]["ProductID"].ToString());
					}
					if(dt.Rows[n]["PDate"].ToString()!="")
					{
						model.PDate=DateTime.Parse(dt.Rows[n]["PDate"].ToString());
					}
					if(dt.Rows[n]["ProductCount"].ToString()!="")
					{
						model.ProductCount=int.Parse(dt.Rows[n]["ProductCount"].ToString());
					}
					if(dt.Rows[n]["ProductPrice"].ToString()!="")
					{
						// Unlike the parsed columns, the price is unboxed directly from the cell,
						// so the column must hold a System.Single. A double or decimal cell throws
						// InvalidCastException. A NULL is skipped by the check above.
						model.ProductPrice=(float)dt.Rows[n]["ProductPrice"];
					}
					if(dt.Rows[n]["FactAmount"].ToString()!="")
					{
						// FactAmount uses the same direct unboxing as ProductPrice, with the same
						// requirement on the stored type.
						model.FactAmount=(float)dt.Rows[n]["FactAmount"];
					}
					model.Remark=dt.Rows[n]["Remark"].ToString();
					// Sdate is read separately from PDate. Either one may be NULL and then keeps
					// the model's default.
					if(dt.Rows[n]["Sdate"].ToString()!="")
					{
						model.Sdate=DateTime.Parse(dt.Rows[n]["Sdate"].ToString());
					}
					modelList.Add(model);
				}
			}
			return modelList;
		}

		#endregion  BasicMethod
	}
}
