/*
 * Wraps one department data-access object, forwarding existence checks, inserts, updates, deletes
 * and filtered queries to it unchanged. It also turns query results into lists of department
 * entities: GetModelList runs the query and passes the first table to DataTableToList, which maps
 * each row column by column.
 */
using System.Data;
using System.Collections.Generic;
using DiectMaketing.Model;
using DiectMaketing.DAL;
namespace DiectMaketing.BLL
{
	/// <summary>
	/// DepartmentKeyin
	/// </summary>
	public class DepartmentKeyin
	{
		/// <summary>
		/// One data-access instance is created for each business object and serves every call made
		/// on that object.
		/// </summary>
		private readonly DiectMaketing.DAL.DepartmentKeyin dal=new DiectMaketing.DAL.DepartmentKeyin();
		public DepartmentKeyin()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int DepartmentID)
		{
			return dal.Exists(DepartmentID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DiectMaketing.Model.DepartmentKeyin model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(DiectMaketing.Model.DepartmentKeyin model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int DepartmentID)
		{
			
			return dal.Delete(DepartmentID);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<DiectMaketing.Model.DepartmentKeyin> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the returned set is read.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 将DataTable解析成实体对象
		/// </summary>
		public List<DiectMaketing.Model.DepartmentKeyin> DataTableToList(DataTable dt)
		{
			List<DiectMaketing.Model.DepartmentKeyin> modelList = new List<DiectMaketing.Model.DepartmentKeyin>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				DiectMaketing.Model.DepartmentKeyin model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new DiectMaketing.Model.DepartmentKeyin();
					// A database null becomes an empty string through ToString, so this check
					// leaves DepartmentID unset for null cells, while any other non-numeric text
					// makes int.Parse throw.
					if(dt.Rows[n]["DepartmentID"].ToString()!="")
					{
						model.DepartmentID=int.Parse(dt.Rows[n]["DepartmentID"].ToString());
					}
					model.DepartmentName=dt.Rows[n]["DepartmentName"].ToString();
					if(dt.Rows[n]["SuperiorOrganization"].ToString()!="")
					{
						model.SuperiorOrganization=int.Parse(dt.Rows[n]["SuperiorOrganization"].ToString());
					}
					model.Responsibleperson=dt.Rows[n]["Responsibleperson"].ToString();
					model.Remark=dt.Rows[n]["Remark"].ToString();
					modelList.Add(model);
				}
			}
			// With zero rows the list comes back empty, not null.
			return modelList;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
