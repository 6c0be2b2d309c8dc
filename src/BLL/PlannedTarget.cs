/*
 * Passes planned-target records between callers and the data-access layer and maps query results
 * into PlannedTarget entities. The record methods forward unchanged to one shared data-access
 * instance, while GetModelList fetches a DataSet and passes its first table to DataTableToList.
 * The mapper reads each row by column name, parsing integer and date columns only when their text
 * is non-empty and copying BeiZhu and CID as strings. GetLists forwards to a different data-access
 * query from the one GetList uses.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DiectMaketing.Model;
using DiectMaketing.DAL;
using System.Web;
namespace DiectMaketing.BLL
{
	/// <summary>
	/// PlannedTarget
	/// </summary>
	public class PlannedTarget
	{
		private readonly DiectMaketing.DAL.PlannedTarget dal=new DiectMaketing.DAL.PlannedTarget();
		public PlannedTarget()
		{}
		#region  BasicMethod



		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int PlannedTargetID)
		{
			return dal.Exists(PlannedTargetID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DiectMaketing.Model.PlannedTarget model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(DiectMaketing.Model.PlannedTarget model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int PlannedTargetID)
		{

			return dal.Delete(PlannedTargetID);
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
		public List<DiectMaketing.Model.PlannedTarget> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// An exception here comes from the mapper when a column is missing or holds text that
			// does not parse.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 将DataTable解析成实体对象
		/// </summary>
		public List<DiectMaketing.Model.PlannedTarget> DataTableToList(DataTable dt)
		{
			List<DiectMaketing.Model.PlannedTarget> modelList = new List<DiectMaketing.Model.PlannedTarget>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				DiectMaketing.Model.PlannedTarget model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new DiectMaketing.Model.PlannedTarget();
					// Each numeric column follows the same pattern: a null cell reads as an empty
					// string and is skipped, so its field keeps whatever value the new entity
					// starts with. For example, a null GeRenPV leaves GeRenPV untouched, while a
					// cell holding 120 is parsed to 120.
					if(dt.Rows[n]["PlannedTargetID"].ToString()!="")
					{
						model.PlannedTargetID=int.Parse(dt.Rows[n]["PlannedTargetID"].ToString());
					}
					if(dt.Rows[n]["DateTimes"].ToString()!="")
					{
						// DateTime.Parse reads the text with the current culture, so the text the
						// column converts to must be in a format that culture accepts.
						model.DateTimes=DateTime.Parse(dt.Rows[n]["DateTimes"].ToString());
					}
					if(dt.Rows[n]["GeRenPV"].ToString()!="")
					{
						model.GeRenPV=int.Parse(dt.Rows[n]["GeRenPV"].ToString());
					}
					if(dt.Rows[n]["GeRenZhengQuPV"].ToString()!="")
					{
						model.GeRenZhengQuPV=int.Parse(dt.Rows[n]["GeRenZhengQuPV"].ToString());
					}
					if(dt.Rows[n]["XiaoZuPV"].ToString()!="")
					{
						model.XiaoZuPV=int.Parse(dt.Rows[n]["XiaoZuPV"].ToString());
					}
					if(dt.Rows[n]["XiaoZuZhengQuPV"].ToString()!="")
					{
						model.XiaoZuZhengQuPV=int.Parse(dt.Rows[n]["XiaoZuZhengQuPV"].ToString());
					}
					if(dt.Rows[n]["TuanTiPV"].ToString()!="")
					{
						model.TuanTiPV=int.Parse(dt.Rows[n]["TuanTiPV"].ToString());
					}
					if(dt.Rows[n]["TuanTiZhengQuPV"].ToString()!="")
					{
						model.TuanTiZhengQuPV=int.Parse(dt.Rows[n]["TuanTiZhengQuPV"].ToString());
					}
					if(dt.Rows[n]["BenYueYaoYuRenYuan"].ToString()!="")
					{
						model.BenYueYaoYuRenYuan=int.Parse(dt.Rows[n]["BenYueYaoYuRenYuan"].ToString());
					}
					if(dt.Rows[n]["XinZhengKeHu"].ToString()!="")
					{
						model.XinZhengKeHu=int.Parse(dt.Rows[n]["XinZhengKeHu"].ToString());
					}
					if(dt.Rows[n]["XinZhengYeWwDaiBiao"].ToString()!="")
					{
						model.XinZhengYeWwDaiBiao=int.Parse(dt.Rows[n]["XinZhengYeWwDaiBiao"].ToString());
					}
					if(dt.Rows[n]["XinZhengYeWuZhuRen"].ToString()!="")
					{
						model.XinZhengYeWuZhuRen=int.Parse(dt.Rows[n]["XinZhengYeWuZhuRen"].ToString());
					}
					// Text columns are copied without the empty check, so a null cell becomes an
					// empty string.
					model.BeiZhu=dt.Rows[n]["BeiZhu"].ToString();
					model.CID=dt.Rows[n]["CID"].ToString();
					
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Forwards an empty filter to GetList; what that selects is decided by the data-access
			// layer.
			return GetList("");
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetLists(string strWhere)
		{
			return dal.GetLists(strWhere);
		}


		#endregion  BasicMethod
	}
}
