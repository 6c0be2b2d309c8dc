/*
 * Keeps monthly target records in the PlannedTarget table. Each record has a date, eleven integer
 * counters for PV figures and headcounts, a remark and a CID text value. Add, Update, Delete and
 * Exists use parameterized SQL through DbHelperOleDb. GetList returns every column, while GetLists
 * returns display-named columns for showing in a grid. The parameter arrays are long and bound by
 * position, so any column change has to be made in the SQL text and the array together.
 */
using System.Data;
using System.Data.OleDb;
using System.Text;
using DiectMaketing.DBUtility;
namespace DiectMaketing.DAL
{
	/// <summary>
	/// 数据访问类:PlannedTarget
	/// </summary>
	public class PlannedTarget
	{
		public PlannedTarget()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int PlannedTargetID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [PlannedTarget]");
			strSql.Append(" where [PlannedTargetID]=@PlannedTargetID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@PlannedTargetID", OleDbType.Integer,4)			};
			parameters[0].Value = PlannedTargetID;

			return DbHelperOleDb.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DiectMaketing.Model.PlannedTarget model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [PlannedTarget](");
			strSql.Append("[DateTimes],[GeRenPV],[GeRenZhengQuPV],[XiaoZuPV],[XiaoZuZhengQuPV],[TuanTiPV],[TuanTiZhengQuPV],[BenYueYaoYuRenYuan],[XinZhengKeHu],[XinZhengYeWwDaiBiao],[XinZhengYeWuZhuRen],[BeiZhu],[CID])");
			strSql.Append(" values (");
			strSql.Append("@DateTimes,@GeRenPV,@GeRenZhengQuPV,@XiaoZuPV,@XiaoZuZhengQuPV,@TuanTiPV,@TuanTiZhengQuPV,@BenYueYaoYuRenYuan,@XinZhengKeHu,@XinZhengYeWwDaiBiao,@XinZhengYeWuZhuRen,@BeiZhu,@CID)");
			// There are thirteen parameters in the same order as the insert column list. The
			// counters from GeRenPV through XinZhengYeWuZhuRen are all 4-byte integers, and BeiZhu
			// and CID are VarChar of size 255.
			OleDbParameter[] parameters = {
					new OleDbParameter("@DateTimes", OleDbType.Date),
					new OleDbParameter("@GeRenPV", OleDbType.Integer,4),
					new OleDbParameter("@GeRenZhengQuPV", OleDbType.Integer,4),
					new OleDbParameter("@XiaoZuPV", OleDbType.Integer,4),
					new OleDbParameter("@XiaoZuZhengQuPV", OleDbType.Integer,4),
					new OleDbParameter("@TuanTiPV", OleDbType.Integer,4),
					new OleDbParameter("@TuanTiZhengQuPV", OleDbType.Integer,4),
					new OleDbParameter("@BenYueYaoYuRenYuan", OleDbType.Integer,4),
					new OleDbParameter("@XinZhengKeHu", OleDbType.Integer,4),
					new OleDbParameter("@XinZhengYeWwDaiBiao", OleDbType.Integer,4),
					new OleDbParameter("@XinZhengYeWuZhuRen", OleDbType.Integer,4),
					new OleDbParameter("@BeiZhu", OleDbType.VarChar,255),
					new OleDbParameter("@CID", OleDbType.VarChar,255)};
			// Indexes 0 to 12 here must line up with the array above. For example, parameters[9]
			// is @XinZhengYeWwDaiBiao, spelled as in the column name, and takes
			// model.XinZhengYeWwDaiBiao.
			parameters[0].Value = model.DateTimes;
			parameters[1].Value = model.GeRenPV;
			parameters[2].Value = model.GeRenZhengQuPV;
			parameters[3].Value = model.XiaoZuPV;
			parameters[4].Value = model.XiaoZuZhengQuPV;
			parameters[5].Value = model.TuanTiPV;
			parameters[6].Value = model.TuanTiZhengQuPV;
			parameters[7].Value = model.BenYueYaoYuRenYuan;
			parameters[8].Value = model.XinZhengKeHu;
			parameters[9].Value = model.XinZhengYeWwDaiBiao;
			parameters[10].Value = model.XinZhengYeWuZhuRen;
			parameters[11].Value = model.BeiZhu;
			parameters[12].Value = model.CID;

			// The helper's result replaces model.PlannedTargetID and is also the method's return
			// value.
			model.PlannedTargetID = DbHelperOleDb.ExecuteSqlIndenity(strSql.ToString(),parameters);
			return model.PlannedTargetID;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(DiectMaketing.Model.PlannedTarget model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [PlannedTarget] set ");
			strSql.Append("[DateTimes]=@DateTimes,");
			strSql.Append("[GeRenPV]=@GeRenPV,");
			strSql.Append("[GeRenZhengQuPV]=@GeRenZhengQuPV,");
			strSql.Append("[XiaoZuPV]=@XiaoZuPV,");
			strSql.Append("[XiaoZuZhengQuPV]=@XiaoZuZhengQuPV,");
			strSql.Append("[TuanTiPV]=@TuanTiPV,");
			strSql.Append("[TuanTiZhengQuPV]=@TuanTiZhengQuPV,");
			strSql.Append("[BenYueYaoYuRenYuan]=@BenYueYaoYuRenYuan,");
			strSql.Append("[XinZhengKeHu]=@XinZhengKeHu,");
			strSql.Append("[XinZhengYeWwDaiBiao]=@XinZhengYeWwDaiBiao,");
			strSql.Append("[XinZhengYeWuZhuRen]=@XinZhengYeWuZhuRen,");
			strSql.Append("[BeiZhu]=@BeiZhu,");
			strSql.Append("[CID]=@CID");
			strSql.Append(" where [PlannedTargetID]=@PlannedTargetID ");
			// There are fourteen parameters: the thirteen set values in the order of the set
			// clause, then @PlannedTargetID for the where clause. Dropping or reordering one would
			// bind every later value to the wrong column.
			OleDbParameter[] parameters = {
					new OleDbParameter("@DateTimes", OleDbType.Date),
					new OleDbParameter("@GeRenPV", OleDbType.Integer,4),
					new OleDbParameter("@GeRenZhengQuPV", OleDbType.Integer,4),
					new OleDbParameter("@XiaoZuPV", OleDbType.Integer,4),
					new OleDbParameter("@XiaoZuZhengQuPV", OleDbType.Integer,4),
					new OleDbParameter("@TuanTiPV", OleDbType.Integer,4),
					new OleDbParameter("@TuanTiZhengQuPV", OleDbType.Integer,4),
					new OleDbParameter("@BenYueYaoYuRenYuan", OleDbType.Integer,4),
					new OleDbParameter("@XinZhengKeHu", OleDbType.Integer,4),
					new OleDbParameter("@XinZhengYeWwDaiBiao", OleDbType.Integer,4),
					new OleDbParameter("@XinZhengYeWuZhuRen", OleDbType.Integer,4),
					new OleDbParameter("@BeiZhu", OleDbType.VarChar,255),
					new OleDbParameter("@CID", OleDbType.VarChar,255),
					new OleDbParameter("@PlannedTargetID", OleDbType.Integer,4)};
			parameters[0].Value = model.DateTimes;
			parameters[1].Value = model.GeRenPV;
			parameters[2].Value = model.GeRenZhengQuPV;
			parameters[3].Value = model.XiaoZuPV;
			parameters[4].Value = model.XiaoZuZhengQuPV;
			parameters[5].Value = model.TuanTiPV;
			parameters[6].Value = model.TuanTiZhengQuPV;
			parameters[7].Value = model.BenYueYaoYuRenYuan;
			parameters[8].Value = model.XinZhengKeHu;
			parameters[9].Value = model.XinZhengYeWwDaiBiao;
			parameters[10].Value = model.XinZhengYeWuZhuRen;
			parameters[11].Value = model.BeiZhu;
			parameters[12].Value = model.CID;
			parameters[13].Value = model.PlannedTargetID;

			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int PlannedTargetID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [PlannedTarget] ");
			strSql.Append(" where [PlannedTargetID]=@PlannedTargetID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@PlannedTargetID", OleDbType.Integer,4)			};
			parameters[0].Value = PlannedTargetID;

			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select [PlannedTargetID],[DateTimes],[GeRenPV],[GeRenZhengQuPV],[XiaoZuPV],[XiaoZuZhengQuPV],[TuanTiPV],[TuanTiZhengQuPV],[BenYueYaoYuRenYuan],[XinZhengKeHu],[XinZhengYeWwDaiBiao],[XinZhengYeWuZhuRen],[BeiZhu],[CID] ");
			strSql.Append(" FROM [PlannedTarget] ");
			// The filter is appended unchanged. A caller can, for example, pass a condition on
			// [CID] to fetch one group's targets, because the where clause applies to the table
			// columns.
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
			// CID is not in this select list, so GetLists returns thirteen columns against
			// GetList's fourteen. Filters can still use [CID] because WHERE works on table
			// columns, not on the selected aliases.
			strSql.Append("select [PlannedTargetID] as 编号,[DateTimes] as 日期,[GeRenPV] as 个人PV,[GeRenZhengQuPV] as 个人正区PV,[XiaoZuPV] as 小组PV,[XiaoZuZhengQuPV] as 小组正区PV,[TuanTiPV] as 团体PV,[TuanTiZhengQuPV] as 团体正区PV,[BenYueYaoYuRenYuan] as 本月邀约人员,[XinZhengKeHu] as 新增客户,[XinZhengYeWwDaiBiao] as 新增业务代表,[XinZhengYeWuZhuRen] as 新增业务主任,[BeiZhu] as 备注 ");
			strSql.Append(" FROM [PlannedTarget] ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
