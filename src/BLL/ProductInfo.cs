using System;
using System.Data;
using System.Collections.Generic;
using DiectMaketing.Model;
namespace DiectMaketing.BLL
{
	/// <summary>
	/// The business logic layer for table ProductInfo
	/// </summary>
	public class ProductInfo
	{
		private readonly DiectMaketing.DAL.ProductInfo _dal;

		/// <summary>
		/// initialization class
		/// </summary>
		public ProductInfo()
		{
			_dal = new DiectMaketing.DAL.ProductInfo();
		}

		#region  Basic Method
		/// <summary>
		/// is or not exists some record
		/// </summary>
		public bool Exists(int ProductID)
		{
			return _dal.Exists(ProductID);
		}
		
		/// <summary>
		/// add a record
		/// </summary>
		/// <param name="model">data information class</param>
		public int Add(DiectMaketing.Model.ProductInfo model)
		{
			return _dal.Add(model);
		}

		/// <summary>
		/// update a record
		/// </summary>
		public int Update(DiectMaketing.Model.ProductInfo model)
		{
			return _dal.Update(model);
		}


		/// <summary>
		/// delete some record by id
		/// </summary>
		public int Delete(int ProductID)
		{
			return _dal.Delete(ProductID);
		}

		/// <summary>
		/// get list data by search condition
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return _dal.GetList(strWhere);
		}
		public DataSet GetLists(string strWhere)
		{
			return _dal.GetLists(strWhere);
		}

		/// <summary>
		/// get ModelList by search condition
		/// </summary>
		public List<DiectMaketing.Model.ProductInfo> GetModelList(string strWhere)
		{
			DataSet ds = _dal.GetList(strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// translation dt to list
		/// </summary>
		public List<DiectMaketing.Model.ProductInfo> DataTableToList(DataTable dt)
		{
           List<DiectMaketing.Model.ProductInfo> modelList = new List<DiectMaketing.Model.ProductInfo>();
			int rowsCount = dt.Rows.Count; 
			if (rowsCount > 0)
			{
				DiectMaketing.Model.ProductInfo model;
				for (int n = 0; n < rowsCount; n++)
				{
               		 	model = new DiectMaketing.Model.ProductInfo();
					if(dt.Rows[n]["ProductID"].ToString()!="")
					{
						model.ProductID=int.Parse(dt.Rows[n]["ProductID"].ToString());
					}
					if(dt.Rows[n]["PID"].ToString()!="")
					{
						model.PID=int.Parse(dt.Rows[n]["PID"].ToString());
					}
					if(dt.Rows[n]["TypeKeyinID"].ToString()!="")
					{
						model.TypeKeyinID=int.Parse(dt.Rows[n]["TypeKeyinID"].ToString());
					}
					model.ProductName=dt.Rows[n]["ProductName"].ToString();
				model.ProductImagePath=(byte[])dt.Rows[n]["ProductImagePath"];
					model.Specification=dt.Rows[n]["Specification"].ToString();
					model.Pricing=(float)dt.Rows[n]["Pricing"];
					if(dt.Rows[n]["Shelflife"].ToString()!="")
					{
						model.Shelflife=int.Parse(dt.Rows[n]["Shelflife"].ToString());
					}
					model.Points=(float)dt.Rows[n]["Points"];
					if(dt.Rows[n]["Count"].ToString()!="")
					{
						model.Count=int.Parse(dt.Rows[n]["Count"].ToString());
					}
					if(dt.Rows[n]["ProductionDate"].ToString()!="")
					{
						model.ProductionDate=DateTime.Parse(dt.Rows[n]["ProductionDate"].ToString());
					}
					model.Remark=dt.Rows[n]["Remark"].ToString();
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// get all data by search condition
		/// </summary>
		public DataSet GetAllList()
		{
			return GetList("");
		}

		#endregion  Basic Method
	}
}
