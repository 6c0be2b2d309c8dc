/*
 * Wraps the data-access ClientInfo object. Add, Update and Delete pass their argument straight to
 * it and return its integer result unchanged. GetModelList asks it for a DataSet filtered by
 * strWhere and turns the first table into Model.ClientInfo objects through DataTableToList. Each
 * instance creates its own data-access object and keeps no other state, so an instance can serve
 * any sequence of calls.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace DiectMaketing.BLL
{
	/// <summary>
	/// ClientInfo
	/// </summary>
	public class ClientInfo
	{
		/// <summary>
		/// Add, Update, Delete and GetModelList all go through this one object, created together
		/// with the instance.
		/// </summary>
		private readonly DiectMaketing.DAL.ClientInfo dal=new DiectMaketing.DAL.ClientInfo();
		public ClientInfo()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DiectMaketing.Model.ClientInfo model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(DiectMaketing.Model.ClientInfo model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int ClientID)
		{
			return dal.Delete(ClientID);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<DiectMaketing.Model.ClientInfo> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the returned DataSet is read. A filter that matches nothing
			// gives an empty list rather than null.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 将DataTable解析成实体对象
		/// </summary>
		public List<DiectMaketing.Model.ClientInfo> DataTableToList(DataTable dt)
		{
			List<DiectMaketing.Model.ClientInfo> modelList = new List<DiectMaketing.Model.ClientInfo>();
			int rowsCount = dt.Rows.Count;
			// An empty table skips the loop, and the empty list created above is returned.
			if (rowsCount > 0)
			{
				DiectMaketing.Model.ClientInfo model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new DiectMaketing.Model.ClientInfo();
					// A NULL column arrives as DBNull, whose ToString() is an empty string, so
					// these checks leave the model's default in place instead of letting int.Parse
					// or DateTime.Parse throw. A non-empty value that is not a number still makes
					// int.Parse throw FormatException.
					if(dt.Rows[n]["ClientID"].ToString()!="")
					{
						model.ClientID=int.Parse(dt.Rows[n]["ClientID"].ToString());
					}
					if(dt.Rows[n]["ClientTypeID"].ToString()!="")
					{
						model.ClientTypeID=int.Parse(dt.Rows[n]["ClientTypeID"].ToString());
					}
					if(dt.Rows[n]["DepartmentID"].ToString()!="")
					{
						model.DepartmentID=int.Parse(dt.Rows[n]["DepartmentID"].ToString());
					}
					// Text columns are copied without a check, so a NULL becomes an empty string
					// rather than null.
					model.ClientName=dt.Rows[n]["ClientName"].ToString();
					if(dt.Rows[n]["Pric"].ToString()!="")
					{
						// Pric is cast directly to byte[]. A stored binary value's ToString() is
						// not empty, so the check above skips only NULL.
						model.Pric=(byte[])dt.Rows[n]["Pric"];
					}
					model.Sex=dt.Rows[n]["Sex"].ToString();
					model.Marital=dt.Rows[n]["Marital"].ToString();
					if(dt.Rows[n]["Birthday"].ToString()!="")
					{
						// Dates are read from their string form with DateTime.Parse under the
						// current culture. The cell is formatted to text and parsed back before it
						// reaches the model.
						model.Birthday=DateTime.Parse(dt.Rows[n]["Birthday"].ToString());
					}
					model.MobileNumber=dt.Rows[n]["MobileNumber"].ToString();
					model.PostCode=dt.Rows[n]["PostCode"].ToString();
					model.Fax=dt.Rows[n]["Fax"].ToString();
					model.CompanyTel=dt.Rows[n]["CompanyTel"].ToString();
					model.CompanyAddress=dt.Rows[n]["CompanyAddress"].ToString();
					model.Popsinger=dt.Rows[n]["Popsinger"].ToString();
					model.Company=dt.Rows[n]["Company"].ToString();
					model.Phone=dt.Rows[n]["Phone"].ToString();
					model.Address=dt.Rows[n]["Address"].ToString();
					model.Email=dt.Rows[n]["Email"].ToString();
					model.QQ=dt.Rows[n]["QQ"].ToString();
					model.MSN=dt.Rows[n]["MSN"].ToString();
					model.HomePage=dt.Rows[n]["HomePage"].ToString();
					model.FamilyMember=dt.Rows[n]["FamilyMember"].ToString();
					if(dt.Rows[n]["FatherBirthday"].ToString()!="")
					{
						model.FatherBirthday=DateTime.Parse(dt.Rows[n]["FatherBirthday"].ToString());
					}
					if(dt.Rows[n]["MotherBirthday"].ToString()!="")
					{
						model.MotherBirthday=DateTime.Parse(dt.Rows[n]["MotherBirthday"].ToString());
					}
					if(dt.Rows[n]["SpouseBirthday"].ToString()!="")
					{
						model.SpouseBirthday=DateTime.Parse(dt.Rows[n]["SpouseBirthday"].ToString());
					}
					if(dt.Rows[n]["ChildrenBirthday"].ToString()!="")
					{
						model.ChildrenBirthday=DateTime.Parse(dt.Rows[n]["ChildrenBirthday"].ToString());
					}
					model.Character=dt.Rows[n]["Character"].ToString();
					model.Hobbies=dt.Rows[n]["Hobbies"].ToString();
					model.Event=dt.Rows[n]["Event"].ToString();
					model.CAddress=dt.Rows[n]["CAddress"].ToString();
					if(dt.Rows[n]["WorkTime"].ToString()!="")
					{
						model.WorkTime=DateTime.Parse(dt.Rows[n]["WorkTime"].ToString());
					}
					if(dt.Rows[n]["ContactTime"].ToString()!="")
					{
						model.ContactTime=DateTime.Parse(dt.Rows[n]["ContactTime"].ToString());
					}
					model.IncomeLevel=dt.Rows[n]["IncomeLevel"].ToString();
					model.EducationalLevel=dt.Rows[n]["EducationalLevel"].ToString();
					model.GraduateSchool=dt.Rows[n]["GraduateSchool"].ToString();
					model.Specialty=dt.Rows[n]["Specialty"].ToString();
					if(dt.Rows[n]["GraduateTime"].ToString()!="")
					{
						model.GraduateTime=DateTime.Parse(dt.Rows[n]["GraduateTime"].ToString());
					}
					if(dt.Rows[n]["CDate"].ToString()!="")
					{
						model.CDate=DateTime.Parse(dt.Rows[n]["CDate"].ToString());
					}
					model.Remark=dt.Rows[n]["Remark"].ToString();
					if(dt.Rows[n]["begindate"].ToString()!="")
					{
						// The column names begindate, enddate and jiguang are lowercase, while the
						// model properties they fill are capitalised.
						model.Begindate=DateTime.Parse(dt.Rows[n]["begindate"].ToString());
					}
					if(dt.Rows[n]["enddate"].ToString()!="")
					{
						model.Enddate=DateTime.Parse(dt.Rows[n]["enddate"].ToString());
					}
					model.Jiguang=dt.Rows[n]["jiguang"].ToString();
					modelList.Add(model);
				}
			}
			return modelList;
		}

		#endregion  BasicMethod
	}
}
