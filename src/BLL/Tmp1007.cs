/*
 * Hands Tmp1007 add, update and delete calls to the matching data-access object and returns its
 * integer results. GetModelList maps the first table returned by GetList(strWhere) into
 * Model.Tmp1007 objects, each holding an integer TmpId and a text TmpValue.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace DiectMaketing.BLL
{
	/// <summary>
	/// Tmp1007
	/// </summary>
	public class Tmp1007
	{
		private readonly DiectMaketing.DAL.Tmp1007 dal=new DiectMaketing.DAL.Tmp1007();
		public Tmp1007()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DiectMaketing.Model.Tmp1007 model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(DiectMaketing.Model.Tmp1007 model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int TmpId)
		{
			return dal.Delete(TmpId);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<DiectMaketing.Model.Tmp1007> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// An empty result table gives an empty list, not null.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 将DataTable解析成实体对象
		/// </summary>
		public List<DiectMaketing.Model.Tmp1007> DataTableToList(DataTable dt)
		{
			List<DiectMaketing.Model.Tmp1007> modelList = new List<DiectMaketing.Model.Tmp1007>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				DiectMaketing.Model.Tmp1007 model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new DiectMaketing.Model.Tmp1007();
					// A NULL TmpId yields an empty string and is skipped, leaving the default id.
					// A non-numeric TmpId makes int.Parse throw.
					if(dt.Rows[n]["TmpId"].ToString()!="")
					{
						model.TmpId=int.Parse(dt.Rows[n]["TmpId"].ToString());
					}
					// TmpValue is copied as text, and NULL becomes an empty string.
					model.TmpValue=dt.Rows[n]["TmpValue"].ToString();
					modelList.Add(model);
				}
			}
			return modelList;
		}

		#endregion  BasicMethod
	}
}
