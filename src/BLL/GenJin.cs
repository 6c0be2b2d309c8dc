/*
 * Passes GenJin add, update and delete calls to the matching data-access object. It offers two
 * lists: GetModelList from the DAL's GetList and GetAlertModelList from its GetalertList. Both
 * take a strWhere filter and feed the first table of the result into the same DataTableToList, so
 * the two lists share one column layout and one set of conversion rules.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace DiectMaketing.BLL
{
	/// <summary>
	/// GenJin
	/// </summary>
	public class GenJin
	{
		private readonly DiectMaketing.DAL.GenJin dal=new DiectMaketing.DAL.GenJin();
		public GenJin()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DiectMaketing.Model.GenJin model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(DiectMaketing.Model.GenJin model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int InFoID)
		{
			return dal.Delete(InFoID);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<DiectMaketing.Model.GenJin> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得跟进提示数据列表
		/// </summary>
		public List<DiectMaketing.Model.GenJin> GetAlertModelList(string strWhere)
		{
			DataSet ds = dal.GetalertList(strWhere);
			// Differs from GetModelList only in which DAL query runs. Because the conversion is
			// shared, this query's table must contain every column DataTableToList reads, or the
			// column lookup throws.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 将DataTable解析成实体对象
		/// </summary>
		public List<DiectMaketing.Model.GenJin> DataTableToList(DataTable dt)
		{
			List<DiectMaketing.Model.GenJin> modelList = new List<DiectMaketing.Model.GenJin>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				DiectMaketing.Model.GenJin model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new DiectMaketing.Model.GenJin();
					if(dt.Rows[n]["InFoID"].ToString()!="")
					{
						model.InFoID=int.Parse(dt.Rows[n]["InFoID"].ToString());
					}
					if(dt.Rows[n]["CID"].ToString()!="")
					{
						model.CID=int.Parse(dt.Rows[n]["CID"].ToString());
					}
					if(dt.Rows[n]["LDate"].ToString()!="")
					{
						model.LDate=DateTime.Parse(dt.Rows[n]["LDate"].ToString());
					}
					if(dt.Rows[n]["GenJinDataTime"].ToString()!="")
					{
						model.GenJinDataTime=DateTime.Parse(dt.Rows[n]["GenJinDataTime"].ToString());
					}
					model.GenJinYuanYin=dt.Rows[n]["GenJinYuanYin"].ToString();
					// GCount is parsed as an integer, so a non-numeric value throws
					// FormatException.
					if(dt.Rows[n]["GCount"].ToString()!="")
					{
						model.GCount=int.Parse(dt.Rows[n]["GCount"].ToString());
					}
					model.Marking=dt.Rows[n]["Marking"].ToString();
					// IsNext is set only when the column has a value, so a NULL leaves the model's
					// default.
					if(dt.Rows[n]["IsNext"].ToString()!="")
					{
						// Accepts both a numeric bit and a text boolean: "1", "True" or "true"
						// give true. Any other non-empty value, such as "0" or "False", gives
						// false.
						if((dt.Rows[n]["IsNext"].ToString()=="1")||(dt.Rows[n]["IsNext"].ToString().ToLower()=="true"))
						{
							model.IsNext=true;
						}
						else
						{
							model.IsNext=false;
						}
					}
					if(dt.Rows[n]["NextDataTime"].ToString()!="")
					{
						model.NextDataTime=DateTime.Parse(dt.Rows[n]["NextDataTime"].ToString());
					}
					model.Remark=dt.Rows[n]["Remark"].ToString();
					modelList.Add(model);
				}
			}
			return modelList;
		}

		#endregion  BasicMethod
	}
}
