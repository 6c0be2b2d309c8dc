/*
 * Stores meeting records in the Conference table: a date plus five text fields covering unfinished
 * items, gains, events, analysis and remedies. Add, Update, Delete and Exists build parameterized
 * SQL and pass it to DbHelperOleDb. GetList and GetLists both return a DataSet from the same table
 * with the same optional filter. GetList keeps the column names, while GetLists renames every
 * column to a Chinese display heading so the result can be shown directly.
 */
using System.Data;
using System.Data.OleDb;
using System.Text;
using DiectMaketing.DBUtility;
namespace DiectMaketing.DAL
{
	/// <summary>
	/// 数据访问类:Conference
	/// </summary>
	public class Conference
	{
		public Conference()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ConferenceID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [Conference]");
			strSql.Append(" where [ConferenceID]=@ConferenceID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ConferenceID", OleDbType.Integer,4)			};
			parameters[0].Value = ConferenceID;

			return DbHelperOleDb.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DiectMaketing.Model.Conference model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [Conference](");
			strSql.Append("[DataTimes],[ThingsUndone],[Harvest],[InTheRoughEvent],[Analyzed],[RemedialMeasure])");
			strSql.Append(" values (");
			strSql.Append("@DataTimes,@ThingsUndone,@Harvest,@InTheRoughEvent,@Analyzed,@RemedialMeasure)");
			// The values are bound by position, so the six entries must follow the column order of
			// the insert list. DataTimes is bound as OleDbType.Date, and the five text fields are
			// bound as VarChar with size 255.
			OleDbParameter[] parameters = {
					new OleDbParameter("@DataTimes", OleDbType.Date),
					new OleDbParameter("@ThingsUndone", OleDbType.VarChar,255),
					new OleDbParameter("@Harvest", OleDbType.VarChar,255),
					new OleDbParameter("@InTheRoughEvent", OleDbType.VarChar,255),
					new OleDbParameter("@Analyzed", OleDbType.VarChar,255),
					new OleDbParameter("@RemedialMeasure", OleDbType.VarChar,255)};
			parameters[0].Value = model.DataTimes;
			parameters[1].Value = model.ThingsUndone;
			parameters[2].Value = model.Harvest;
			parameters[3].Value = model.InTheRoughEvent;
			parameters[4].Value = model.Analyzed;
			parameters[5].Value = model.RemedialMeasure;

			// The model's ConferenceID is overwritten with the helper's result, so the same object
			// can be passed to Update afterwards.
			model.ConferenceID = DbHelperOleDb.ExecuteSqlIndenity(strSql.ToString(),parameters);
			return model.ConferenceID;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(DiectMaketing.Model.Conference model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [Conference] set ");
			strSql.Append("[DataTimes]=@DataTimes,");
			strSql.Append("[ThingsUndone]=@ThingsUndone,");
			strSql.Append("[Harvest]=@Harvest,");
			strSql.Append("[InTheRoughEvent]=@InTheRoughEvent,");
			strSql.Append("[Analyzed]=@Analyzed,");
			strSql.Append("[RemedialMeasure]=@RemedialMeasure");
			strSql.Append(" where [ConferenceID]=@ConferenceID ");
			// @ConferenceID comes last because its placeholder is in the where clause after the
			// six set assignments. Moving it would shift every value to the wrong column under
			// positional binding.
			OleDbParameter[] parameters = {
					new OleDbParameter("@DataTimes", OleDbType.Date),
					new OleDbParameter("@ThingsUndone", OleDbType.VarChar,255),
					new OleDbParameter("@Harvest", OleDbType.VarChar,255),
					new OleDbParameter("@InTheRoughEvent", OleDbType.VarChar,255),
					new OleDbParameter("@Analyzed", OleDbType.VarChar,255),
					new OleDbParameter("@RemedialMeasure", OleDbType.VarChar,255),
					new OleDbParameter("@ConferenceID", OleDbType.Integer,4)};
			parameters[0].Value = model.DataTimes;
			parameters[1].Value = model.ThingsUndone;
			parameters[2].Value = model.Harvest;
			parameters[3].Value = model.InTheRoughEvent;
			parameters[4].Value = model.Analyzed;
			parameters[5].Value = model.RemedialMeasure;
			parameters[6].Value = model.ConferenceID;

			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int ConferenceID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [Conference] ");
			strSql.Append(" where [ConferenceID]=@ConferenceID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ConferenceID", OleDbType.Integer,4)			};
			parameters[0].Value = ConferenceID;

			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select [ConferenceID],[DataTimes],[ThingsUndone],[Harvest],[InTheRoughEvent],[Analyzed],[RemedialMeasure] ");
			strSql.Append(" FROM [Conference] ");
			// Blank filter text selects all rows. Otherwise the result is, for example, "select
			// ... FROM [Conference]  where ConferenceID=5".
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得数据列表(显示用列名)
		/// </summary>
		public DataSet GetLists(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// The aliases only rename the output columns. A WHERE clause cannot refer to
			// select-list aliases, so strWhere must still use the table's own names, such as
			// [DataTimes], and not the display headings.
			strSql.Append("select [ConferenceID] as 编号,[DataTimes] as 会议时间,[ThingsUndone] as 未完成事项,[Harvest] as 收获,[InTheRoughEvent] as 大致事件,[Analyzed] as 分析,[RemedialMeasure] as 补救措施 ");
			strSql.Append(" FROM [Conference] ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
