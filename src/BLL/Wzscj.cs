/*
 * Passes Wzscj add, update and delete calls to the data-access Wzscj object and returns its
 * integer results. GetModelList turns the first table from GetList(strWhere) into Model.Wzscj
 * objects, each with a WID and three text fields.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace DiectMaketing.BLL
{
	/// <summary>
	/// Wzscj
	/// </summary>
	public class Wzscj
	{
		private readonly DiectMaketing.DAL.Wzscj dal=new DiectMaketing.DAL.Wzscj();
		public Wzscj()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DiectMaketing.Model.Wzscj model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(DiectMaketing.Model.Wzscj model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int WID)
		{
			return dal.Delete(WID);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<DiectMaketing.Model.Wzscj> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Reads Tables[0] of the DAL result. A table with no rows yields an empty list.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 将DataTable解析成实体对象
		/// </summary>
		public List<DiectMaketing.Model.Wzscj> DataTableToList(DataTable dt)
		{
			List<DiectMaketing.Model.Wzscj> modelList = new List<DiectMaketing.Model.Wzscj>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				DiectMaketing.Model.Wzscj model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new DiectMaketing.Model.Wzscj();
					// WID is the only parsed column. A NULL skips it, and a non-numeric value
					// throws FormatException.
					if(dt.Rows[n]["WID"].ToString()!="")
					{
						model.WID=int.Parse(dt.Rows[n]["WID"].ToString());
					}
					model.UrlName=dt.Rows[n]["UrlName"].ToString();
					// UrlName, Url and Remark are copied as text, and NULL becomes an empty
					// string.
					model.Url=dt.Rows[n]["Url"].ToString();
					model.Remark=dt.Rows[n]["Remark"].ToString();
					modelList.Add(model);
				}
			}
			return modelList;
		}

		#endregion  BasicMethod
	}
}
