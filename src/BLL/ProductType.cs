/*
 * Routes ProductType add, update and delete calls to the data-access ProductType object and
 * returns its integer results. GetModelList maps rows of the first table returned by
 * GetList(strWhere) into Model.ProductType objects, each holding its own TypeID, a BrandID, a name
 * and ProportionOfNet.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace DiectMaketing.BLL
{
	/// <summary>
	/// ProductType
	/// </summary>
	public class ProductType
	{
		private readonly DiectMaketing.DAL.ProductType dal=new DiectMaketing.DAL.ProductType();
		public ProductType()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DiectMaketing.Model.ProductType model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(DiectMaketing.Model.ProductType model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int TypeID)
		{
			return dal.Delete(TypeID);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<DiectMaketing.Model.ProductType> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only Tables[0] is used, and a query with no rows gives an empty list.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 将DataTable解析成实体对象
		/// </summary>
		public List<DiectMaketing.Model.ProductType> DataTableToList(DataTable dt)
		{
			List<DiectMaketing.Model.ProductType> modelList = new List<DiectMaketing.Model.ProductType>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				DiectMaketing.Model.ProductType model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new DiectMaketing.Model.ProductType();
					if(dt.Rows[n]["TypeID"].ToString()!="")
					{
						model.TypeID=int.Parse(dt.Rows[n]["TypeID"].ToString());
					}
					// BrandID is read as an int in the same way as the row's own TypeID.
					if(dt.Rows[n]["BrandID"].ToString()!="")
					{
						model.BrandID=int.Parse(dt.Rows[n]["BrandID"].ToString());
					}
					model.TypeName=dt.Rows[n]["TypeName"].ToString();
					// ProportionOfNet is read here as a whole number with int.Parse. A value with
					// a decimal part, such as "0.5", makes int.Parse throw FormatException.
					if(dt.Rows[n]["ProportionOfNet"].ToString()!="")
					{
						model.ProportionOfNet=int.Parse(dt.Rows[n]["ProportionOfNet"].ToString());
					}
					modelList.Add(model);
				}
			}
			return modelList;
		}

		#endregion  BasicMethod
	}
}
