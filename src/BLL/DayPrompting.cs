/*
 * Business-layer wrapper for day-prompting records. Each instance owns one data-access object and
 * passes existence checks, inserts, updates, deletes and filtered queries straight to it.
 * GetModelList takes the DataSet returned for a filter and turns its first table into model
 * objects through DataTableToList. DataTableToList reads each column by name and leaves a property
 * at its default when the cell is empty. GetAllList reuses GetList with an empty filter.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DiectMaketing.Model;
namespace DiectMaketing.BLL
{
    /// <summary>
    /// DayPrompting
    /// </summary>
    public class DayPrompting
    {
        /// <summary>
        /// Every call on this instance goes through this one data-access object, created along with
        /// the instance.
        /// </summary>
        private readonly DiectMaketing.DAL.DayPrompting dal = new DiectMaketing.DAL.DayPrompting();
        public DayPrompting()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int DayPromptingID)
        {
            return dal.Exists(DayPromptingID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(DiectMaketing.Model.DayPrompting model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(DiectMaketing.Model.DayPrompting model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(int DayPromptingID)
        {

            return dal.Delete(DayPromptingID);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // The filter text is handed to the data layer unchanged.
            return dal.GetList(strWhere);
        }

        public DataSet GetLists(string strWhere)
        {
            return dal.GetLists(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<DiectMaketing.Model.DayPrompting> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the returned DataSet is converted, so the data layer must
            // return at least one table.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 将数据表转换为列表
        /// </summary>
        public List<DiectMaketing.Model.DayPrompting> DataTableToList(DataTable dt)
        {
            var modelList = new List<DiectMaketing.Model.DayPrompting>();
            int rowsCount = dt.Rows.Count;
            // An empty table skips the loop and yields an empty list, not null.
            if (rowsCount > 0)
            {
                DiectMaketing.Model.DayPrompting model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new DiectMaketing.Model.DayPrompting();
                    // A DBNull cell turns into an empty string through ToString, so null columns
                    // are skipped and keep the model's default value.
                    if (dt.Rows[n]["DayPromptingID"].ToString() != "")
                    {
                        // int.Parse throws FormatException if the cell holds non-numeric text.
                        model.DayPromptingID = int.Parse(dt.Rows[n]["DayPromptingID"].ToString());
                    }
                    if (dt.Rows[n]["DateTime"].ToString() != "")
                    {
                        // DateTime.Parse reads the text using the current culture's date format.
                        model.DateTime = DateTime.Parse(dt.Rows[n]["DateTime"].ToString());
                    }
                    // Text columns are copied without a check, so a null cell becomes an empty
                    // string here.
                    model.WeekPrompting = dt.Rows[n]["WeekPrompting"].ToString();
                    if (dt.Rows[n]["WeekInterval"].ToString() != "")
                    {
                        model.WeekInterval = int.Parse(dt.Rows[n]["WeekInterval"].ToString());
                    }
                    if (dt.Rows[n]["DayInterval"].ToString() != "")
                    {
                        model.DayInterval = int.Parse(dt.Rows[n]["DayInterval"].ToString());
                    }
                    if (dt.Rows[n]["NextPrompting"].ToString() != "")
                    {
                        model.NextPrompting = DateTime.Parse(dt.Rows[n]["NextPrompting"].ToString());
                    }
                    if (dt.Rows[n]["LoseEfficacyPrompting"].ToString() != "")
                    {
                        model.LoseEfficacyPrompting = DateTime.Parse(dt.Rows[n]["LoseEfficacyPrompting"].ToString());
                    }
                    model.EventPrompting = dt.Rows[n]["EventPrompting"].ToString();
                    model.Priority = dt.Rows[n]["Priority"].ToString();
                    // For example, a cell of "1", "True" or "TRUE" sets true, while "0" or "no"
                    // sets false; an empty cell leaves the default.
                    if (dt.Rows[n]["IsAccomplish"].ToString() != "")
                    {
                        if ((dt.Rows[n]["IsAccomplish"].ToString() == "1") || (dt.Rows[n]["IsAccomplish"].ToString().ToLower() == "true"))
                        {
                            model.IsAccomplish = true;
                        }
                        else
                        {
                            model.IsAccomplish = false;
                        }
                    }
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
            // An empty filter string is passed through GetList to the data layer.
            return GetList("");
        }

        #endregion  BasicMethod
    }
}
