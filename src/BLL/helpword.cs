/*
 * Business-layer wrapper over the data-access helpword class. Each query method passes its
 * arguments to the shared dal instance. GetModelList also takes the first table of the returned
 * DataSet and turns it into Model.helpword objects through DataTableToList.
 */
using System.Data;
using System.Collections.Generic;
using DiectMaketing.Model;
namespace DiectMaketing.BLL
{
	public class helpword
	{
		/// <summary>
		/// Created once per wrapper and used by every method.
		/// </summary>
		private readonly DiectMaketing.DAL.helpword dal=new DiectMaketing.DAL.helpword();
		public helpword()
        { }

        public DiectMaketing.Model.helpword GetModel(int ids)
        {
            return dal.GetModel(ids);
        }
        /// <param name="strWhere">查询条件</param>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <param name="Top">前几项</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="filedOrder">排序条件</param>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            return dal.GetList(Top, strWhere, filedOrder);
        }
        /// <param name="strWhere">查询条件</param>
        public List<DiectMaketing.Model.helpword> GetModelList(string strWhere)
        {
            // Only Tables[0] is read; any further tables in the DataSet are ignored.
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }

        public List<DiectMaketing.Model.helpword> DataTableToList(DataTable dt)
        {
            List<DiectMaketing.Model.helpword> modelList = new List<DiectMaketing.Model.helpword>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                DiectMaketing.Model.helpword model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new DiectMaketing.Model.helpword();
                    // A DBNull cell converts to an empty string, so a null ids keeps the model's
                    // default instead of reaching int.Parse, which throws on other non-numeric
                    // text.
                    if(dt.Rows[n]["ids"].ToString()!="")
                    {
                        model.ids = int.Parse(dt.Rows[n]["ids"].ToString());
                    }
                    model.strtext=dt.Rows[n]["strtext"].ToString();
                    model.names=dt.Rows[n]["names"].ToString();
                    // Same guard as ids: "3" sets Mark to 3, an empty or null cell leaves it
                    // unset.
                    if(dt.Rows[n]["mark"].ToString()!="")
                    {
                        model.Mark = int.Parse(dt.Rows[n]["mark"].ToString());
                    }

                    modelList.Add(model);
                }
            }
            return modelList;
        }

        public DataSet GetAllList()
        {
            return GetList("");
        }
	}
}
