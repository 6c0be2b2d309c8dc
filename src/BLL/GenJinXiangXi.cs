/*
 * Wraps a data-access object held in one private field and forwards each basic operation
 * (existence check, insert, update, delete, list) to it, returning its result unchanged. Only the
 * list path adds work here: GetModelList fetches a DataSet from the same data object and hands its
 * first table to DataTableToList, which builds one model per row.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DiectMaketing.Model;
namespace DiectMaketing.BLL
{
    /// <summary>
    /// 业务逻辑类GenJinXiangXi 的摘要说明。
    /// </summary>
    public class GenJinXiangXi
    {
        /// <summary>
        /// Created with each instance and used by every method, so all calls on one instance share
        /// this single data-access object.
        /// </summary>
        private readonly DiectMaketing.DAL.GenJinXiangXi _dal = new DiectMaketing.DAL.GenJinXiangXi();
        public GenJinXiangXi()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int GenJinXiangXiID)
        {
            return _dal.Exists(GenJinXiangXiID);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(DiectMaketing.Model.GenJinXiangXi model)
        {
            return _dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(DiectMaketing.Model.GenJinXiangXi model)
        {
            return _dal.Update(model);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(int GenJinXiangXiID)
        {

            return _dal.Delete(GenJinXiangXiID);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(string where)
        {
            return _dal.Delete(where);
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
        public List<DiectMaketing.Model.GenJinXiangXi> GetModelList(string strWhere)
        {
            DataSet ds = _dal.GetList(strWhere);
            // Only the first table of the returned DataSet is read, and a DataSet with no tables
            // makes Tables[0] throw.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 将DATATABLE 转成IList
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<DiectMaketing.Model.GenJinXiangXi> DataTableToList(DataTable dt)
        {
            List<DiectMaketing.Model.GenJinXiangXi> modelList = new List<DiectMaketing.Model.GenJinXiangXi>();
            int rowsCount = dt.Rows.Count;
            // With zero rows the loop is skipped and an empty list, never null, is returned.
            if (rowsCount > 0)
            {
                DiectMaketing.Model.GenJinXiangXi model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new DiectMaketing.Model.GenJinXiangXi();
                    // A DBNull cell becomes an empty string through ToString, so this test skips
                    // null columns and leaves the property at the value the new model already
                    // holds. Non-numeric text still makes int.Parse throw a FormatException.
                    if (dt.Rows[n]["GenJinXiangXiID"].ToString() != "")
                    {
                        model.GenJinXiangXiID = int.Parse(dt.Rows[n]["GenJinXiangXiID"].ToString());
                    }
                    if (dt.Rows[n]["InFoID"].ToString() != "")
                    {
                        model.InFoID = int.Parse(dt.Rows[n]["InFoID"].ToString());
                    }
                    if (dt.Rows[n]["GenJinDataTime"].ToString() != "")
                    {
                        // DateTime.Parse reads the text using the current culture's date format.
                        model.GenJinDataTime = DateTime.Parse(dt.Rows[n]["GenJinDataTime"].ToString());
                    }
                    // Text columns are copied without a null test, and a DBNull cell becomes an
                    // empty string.
                    model.DuiFaDaFu = dt.Rows[n]["DuiFaDaFu"].ToString();
                    model.Remark = dt.Rows[n]["Remark"].ToString();

                    modelList.Add(model);
                }
            }
            return modelList;
        }

        #endregion  BasicMethod


        #region  ExtensionMethod
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Passes an empty condition string to GetList, which hands it to the data layer
            // unchanged.
            return GetList("");
        }
    
        #endregion  ExtensionMethod
    }
}
