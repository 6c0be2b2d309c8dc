/*
 * Persists reminder entries in the DayPrompting table. Each entry has a reminder time, weekly
 * text, two integer intervals, next and expiry dates, reminder text, a priority string and a
 * completion flag. Add, Update, Delete and Exists use parameterized SQL run by DbHelperOleDb.
 * GetList returns raw column names, while GetLists returns the same columns under Chinese display
 * headings. Every method builds its own SQL and parameters, so no call depends on an earlier one.
 */
using System.Data;
using System.Data.OleDb;
using System.Text;
using DiectMaketing.DBUtility;
namespace DiectMaketing.DAL
{
	/// <summary>
	/// 数据访问类:DayPrompting
	/// </summary>
	public class DayPrompting
	{
		public DayPrompting()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int DayPromptingID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [DayPrompting]");
			strSql.Append(" where [DayPromptingID]=@DayPromptingID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@DayPromptingID", OleDbType.Integer,4)			};
			parameters[0].Value = DayPromptingID;

			return DbHelperOleDb.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DiectMaketing.Model.DayPrompting model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [DayPrompting](");
			strSql.Append("[DateTime],[WeekPrompting],[WeekInterval],[DayInterval],[NextPrompting],[LoseEfficacyPrompting],[EventPrompting],[Priority],[IsAccomplish])");
			strSql.Append(" values (");
			strSql.Append("@DateTime,@WeekPrompting,@WeekInterval,@DayInterval,@NextPrompting,@LoseEfficacyPrompting,@EventPrompting,@Priority,@IsAccomplish)");
			// The nine parameters bind by position to the nine columns in the insert list.
			// WeekInterval and DayInterval are 4-byte integers, NextPrompting and
			// LoseEfficacyPrompting are dates, Priority is stored as text, and IsAccomplish is
			// bound as OleDbType.Boolean.
			OleDbParameter[] parameters = {
					new OleDbParameter("@DateTime", OleDbType.Date),
					new OleDbParameter("@WeekPrompting", OleDbType.VarChar,255),
					new OleDbParameter("@WeekInterval", OleDbType.Integer,4),
					new OleDbParameter("@DayInterval", OleDbType.Integer,4),
					new OleDbParameter("@NextPrompting", OleDbType.Date),
					new OleDbParameter("@LoseEfficacyPrompting", OleDbType.Date),
					new OleDbParameter("@EventPrompting", OleDbType.VarChar,255),
					new OleDbParameter("@Priority", OleDbType.VarChar,255),
					new OleDbParameter("@IsAccomplish", OleDbType.Boolean)};
			parameters[0].Value = model.DateTime;
			parameters[1].Value = model.WeekPrompting;
			parameters[2].Value = model.WeekInterval;
			parameters[3].Value = model.DayInterval;
			parameters[4].Value = model.NextPrompting;
			parameters[5].Value = model.LoseEfficacyPrompting;
			parameters[6].Value = model.EventPrompting;
			parameters[7].Value = model.Priority;
			parameters[8].Value = model.IsAccomplish;

			// Writing the helper's result back to model.DayPromptingID lets the caller keep using
			// the same model, for example to pass it to Update or Delete.
			model.DayPromptingID = DbHelperOleDb.ExecuteSqlIndenity(strSql.ToString(),parameters);
			return model.DayPromptingID;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(DiectMaketing.Model.DayPrompting model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [DayPrompting] set ");
			strSql.Append("[DateTime]=@DateTime,");
			strSql.Append("[WeekPrompting]=@WeekPrompting,");
			strSql.Append("[WeekInterval]=@WeekInterval,");
			strSql.Append("[DayInterval]=@DayInterval,");
			strSql.Append("[NextPrompting]=@NextPrompting,");
			strSql.Append("[LoseEfficacyPrompting]=@LoseEfficacyPrompting,");
			strSql.Append("[EventPrompting]=@EventPrompting,");
			strSql.Append("[Priority]=@Priority,");
			strSql.Append("[IsAccomplish]=@IsAccomplish");
			strSql.Append(" where [DayPromptingID]=@DayPromptingID ");
			// This array repeats the nine insert parameters in set-clause order, then adds
			// @DayPromptingID last to match the where clause. Under positional binding, adding a
			// column to the set list means inserting its parameter at the same position here.
			OleDbParameter[] parameters = {
					new OleDbParameter("@DateTime", OleDbType.Date),
					new OleDbParameter("@WeekPrompting", OleDbType.VarChar,255),
					new OleDbParameter("@WeekInterval", OleDbType.Integer,4),
					new OleDbParameter("@DayInterval", OleDbType.Integer,4),
					new OleDbParameter("@NextPrompting", OleDbType.Date),
					new OleDbParameter("@LoseEfficacyPrompting", OleDbType.Date),
					new OleDbParameter("@EventPrompting", OleDbType.VarChar,255),
					new OleDbParameter("@Priority", OleDbType.VarChar,255),
					new OleDbParameter("@IsAccomplish", OleDbType.Boolean),
					new OleDbParameter("@DayPromptingID", OleDbType.Integer,4)};
			parameters[0].Value = model.DateTime;
			parameters[1].Value = model.WeekPrompting;
			parameters[2].Value = model.WeekInterval;
			parameters[3].Value = model.DayInterval;
			parameters[4].Value = model.NextPrompting;
			parameters[5].Value = model.LoseEfficacyPrompting;
			parameters[6].Value = model.EventPrompting;
			parameters[7].Value = model.Priority;
			parameters[8].Value = model.IsAccomplish;
			parameters[9].Value = model.DayPromptingID;

			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int DayPromptingID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [DayPrompting] ");
			strSql.Append(" where [DayPromptingID]=@DayPromptingID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@DayPromptingID", OleDbType.Integer,4)			};
			parameters[0].Value = DayPromptingID;

			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select [DayPromptingID],[DateTime],[WeekPrompting],[WeekInterval],[DayInterval],[NextPrompting],[LoseEfficacyPrompting],[EventPrompting],[Priority],[IsAccomplish] ");
			strSql.Append(" FROM [DayPrompting] ");
			// Trim is applied only for the emptiness test; the untrimmed strWhere is appended. For
			// example, "IsAccomplish=false" keeps only unfinished reminders.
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
			// All ten columns are kept, but only their output names change to display headings.
			// strWhere is still evaluated against the table columns, so a filter must name
			// [DateTime] or [Priority], not the aliases.
			strSql.Append("select [DayPromptingID] as 编号,[DateTime] as 提示时间,[WeekPrompting] as 每周提示,[WeekInterval] as 隔周提示,[DayInterval] as 隔月提示,[NextPrompting] as 下次时间,[LoseEfficacyPrompting] as 失效时间,[EventPrompting] as 提示内容,[Priority] as 提示级别,[IsAccomplish] as 是否完成 ");
			strSql.Append(" FROM [DayPrompting] ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
