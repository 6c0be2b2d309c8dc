/*
 * Hands ProductBrand add, update and delete calls to the data-access ProductBrand object and
 * returns its integer results unchanged. GetModelList turns the first table from GetList(strWhere)
 * into Model.ProductBrand objects.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace DiectMaketing.BLL
{
	/// <summary>
	/// ProductBrand
	/// </summary>
	public class ProductBrand
	{
		private readonly DiectMaketing.DAL.ProductBrand dal=new DiectMaketing.DAL.ProductBrand();
		public ProductBrand()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DiectMaketing.Model.ProductBrand model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(DiectMaketing.Model.ProductBrand model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int BrandID)
		{
			return dal.Delete(BrandID);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<DiectMaketing.Model.ProductBrand> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 将DataTable解析成实体对象
		/// </summary>
		public List<DiectMaketing.Model.ProductBrand> DataTableToList(DataTable dt)
		{
			List<DiectMaketing.Model.ProductBrand> modelList = new List<DiectMaketing.Model.ProductBrand>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				DiectMaketing.Model.ProductBrand model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new DiectMaketing.Model.ProductBrand();
					// BrandID is parsed only when present, so a NULL id leaves the model's
					// default.
					if(dt.Rows[n]["BrandID"].ToString()!="")
					{
						model.BrandID=int.Parse(dt.Rows[n]["BrandID"].ToString());
					}
					// BrandName and BrandRemark are plain text, and NULL columns come through as
					// empty strings.
					model.BrandName=dt.Rows[n]["BrandName"].ToString();
					model.BrandRemark=dt.Rows[n]["BrandRemark"].ToString();
					modelList.Add(model);
				}
			}
			// The list is created at the top of the method, so a table with no rows returns an
			// empty list, never null.
			return modelList;
		}

		#endregion  BasicMethod
	}
}
