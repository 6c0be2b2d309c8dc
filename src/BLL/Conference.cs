/*
 * Business-layer wrapper for conference records. Each basic method passes its argument to one
 * shared data-access object and returns that result unchanged. GetModelList and DataTableToList
 * turn the DataSet from the data layer into a list of Conference models. No call order is
 * required.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DiectMaketing.Model;
namespace DiectMaketing.BLL
{
    /// <summary>
    /// Conference
    /// </summary>
    public class Conference
    {
        /// <summary>
        /// Created once per wrapper and used by every method; the wrapper adds no validation or
        /// caching of its own.
        /// </summary>
        private readonly DiectMaketing.DAL.Conference _dal = new DiectMaketing.DAL.Conference();
        public Conference()
        { }

        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ConferenceID)
        {
            return _dal.Exists(ConferenceID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(DiectMaketing.Model.Conference model)
        {
            return _dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(DiectMaketing.Model.Conference model)
        {
            return _dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(int ConferenceID)
        {

            return _dal.Delete(ConferenceID);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return _dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetLists(string strWhere)
        {
            // Calls the data layer's separate GetLists query; the model conversion below only
            // reads GetList's result.
            return _dal.GetLists(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<DiectMaketing.Model.Conference> GetModelList(string strWhere)
        {
            DataSet ds = _dal.GetList(strWhere);
            // Only the first table is converted, so the data layer must return at least one table
            // or this indexer throws.
            return DataTableToList(ds.Tables[0]);
        }

        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<DiectMaketing.Model.Conference> DataTableToList(DataTable dt)
        {
            List<DiectMaketing.Model.Conference> xx = new List<DiectMaketing.Model.Conference>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                DiectMaketing.Model.Conference model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new DiectMaketing.Model.Conference();
                    // An empty cell, including DBNull whose ToString is empty, leaves ConferenceID
                    // at its default; other non-numeric text makes int.Parse throw.
                    if (dt.Rows[n]["ConferenceID"].ToString() != "")
                    {
                        model.ConferenceID = int.Parse(dt.Rows[n]["ConferenceID"].ToString());
                    }

                    if (dt.Rows[n]["DataTimes"].ToString() != "")
                    {
                        // DateTime.Parse uses the current culture, so 03/04/2020 can read as March
                        // or April depending on thread settings.
                        model.DataTimes = DateTime.Parse(dt.Rows[n]["DataTimes"].ToString());
                    }
                    // Text columns are copied unchecked: DBNull becomes an empty string, and a
                    // missing column throws from the row indexer.
                    model.ThingsUndone = dt.Rows[n]["ThingsUndone"].ToString();
                    model.Harvest = dt.Rows[n]["Harvest"].ToString();
                    model.InTheRoughEvent = dt.Rows[n]["InTheRoughEvent"].ToString();
                    model.Analyzed = dt.Rows[n]["Analyzed"].ToString();
                    model.RemedialMeasure = dt.Rows[n]["RemedialMeasure"].ToString();
                    xx.Add(model);
                }
            }
            return xx;
        }

        /// <summary>
        /// 获得所有数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Reuses GetList, so it returns the raw DataSet rather than models.
            return GetList("");
        }

        #endregion  ExtensionMethod
    }
}
