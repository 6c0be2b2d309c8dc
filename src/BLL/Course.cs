/*
 * Passes Course add, update and delete calls straight to the data-access Course object and returns
 * its integer results. GetModelList builds Model.Course lists from the first table that GetList
 * returns for a strWhere filter.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace DiectMaketing.BLL
{
	/// <summary>
	/// Course
	/// </summary>
	public class Course
	{
		private readonly DiectMaketing.DAL.Course dal=new DiectMaketing.DAL.Course();
		public Course()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DiectMaketing.Model.Course model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(DiectMaketing.Model.Course model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int CourseID)
		{
			return dal.Delete(CourseID);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<DiectMaketing.Model.Course> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Reads only Tables[0] of the result. A query with no matching rows yields an empty
			// list.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 将DataTable解析成实体对象
		/// </summary>
		public List<DiectMaketing.Model.Course> DataTableToList(DataTable dt)
		{
			List<DiectMaketing.Model.Course> modelList = new List<DiectMaketing.Model.Course>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				DiectMaketing.Model.Course model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new DiectMaketing.Model.Course();
					// An empty CourseID or CData string, which is what a NULL column gives, leaves
					// the property at its default.
					if(dt.Rows[n]["CourseID"].ToString()!="")
					{
						model.CourseID=int.Parse(dt.Rows[n]["CourseID"].ToString());
					}
					if(dt.Rows[n]["CData"].ToString()!="")
					{
						model.CData=DateTime.Parse(dt.Rows[n]["CData"].ToString());
					}
					// CPath is copied as text, and NULL becomes an empty string.
					model.CPath=dt.Rows[n]["CPath"].ToString();
					modelList.Add(model);
				}
			}
			return modelList;
		}

		#endregion  BasicMethod
	}
}
