/*
 * Business-layer wrapper for client type records. Each method forwards to one shared data-access
 * object, and the list methods turn the DataSet returned by the data layer into model objects by
 * reading the ClientTypeID, ClientTypeName and TypeColor columns.
 */
using System.Data;
using System.Collections.Generic;
using DiectMaketing.Model;
using DiectMaketing.DAL;
namespace DiectMaketing.BLL
{
	/// <summary>
	/// ClientType
	/// </summary>
	public class ClientType
	{
		/// <summary>
		/// One data-access instance per business object; every call below goes through it.
		/// </summary>
		private readonly DiectMaketing.DAL.ClientType dal=new DiectMaketing.DAL.ClientType();
		public ClientType()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ClientTypeID)
		{
			return dal.Exists(ClientTypeID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DiectMaketing.Model.ClientType model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(DiectMaketing.Model.ClientType model)
		{
			return dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int ClientTypeID)
		{
			
			return dal.Delete(ClientTypeID);
		}
	
		#endregion  BasicMethod
		#region  ExtensionMethod
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<DiectMaketing.Model.ClientType> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the returned DataSet is mapped; ds.Tables[0] throws if the
            // DataSet holds no tables.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
		/// 获得数据列表
		/// </summary>
		public List<DiectMaketing.Model.ClientType> DataTableToList(DataTable dt)
		{
			List<DiectMaketing.Model.ClientType> modelList = new List<DiectMaketing.Model.ClientType>();
			int rowsCount = dt.Rows.Count; 
			if (rowsCount > 0) 
			{
				DiectMaketing.Model.ClientType model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new DiectMaketing.Model.ClientType();
					// A DBNull or empty ID converts to an empty string, so the model keeps its
					// default ID of 0 instead of failing in int.Parse.
					if(dt.Rows[n]["ClientTypeID"].ToString()!="")
					{
						model.ClientTypeID=int.Parse(dt.Rows[n]["ClientTypeID"].ToString());
					}
					// Null names or colors become empty strings through ToString rather than null.
					model.ClientTypeName=dt.Rows[n]["ClientTypeName"].ToString();
					model.TypeColor=dt.Rows[n]["TypeColor"].ToString();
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
			// Same as GetList called with an empty condition string.
			return GetList("");
		}

		#endregion  ExtensionMethod
	}
}
