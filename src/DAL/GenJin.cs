/*
 * Reads and writes rows of the [GenJin] table through the DbHelperOleDb helper. Each method builds
 * its SQL in a StringBuilder and passes values as an OleDbParameter array. Exists, Add, Update and
 * Delete work on one row keyed by InFoID. GetLists, GetList and GetalertList return DataSets
 * filtered by a condition string from the caller. The class keeps no state of its own, so its
 * methods can be called in any order on one instance.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using DiectMaketing.DBUtility; 
namespace DiectMaketing.DAL
{
	/// <summary>
	/// 数据访问类:GenJin
	/// </summary>
	public class GenJin
	{
		public GenJin()
		{}
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int InFoID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from [GenJin]");
            strSql.Append(" where [InFoID]=@InFoID ");
            // With OLE DB, parameters are bound to placeholders by position, not by name, so this
            // single parameter fills the only placeholder in the where clause.
            OleDbParameter[] parameters = {
					new OleDbParameter("@InFoID", OleDbType.Integer,4)			};
            parameters[0].Value = InFoID;

            // The count query and its parameter go to the helper, and its bool result is returned
            // unchanged.
            return DbHelperOleDb.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(DiectMaketing.Model.GenJin model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into [GenJin](");
            strSql.Append("[CID],[LDate],[GenJinDataTime],[GenJinYuanYin],[GCount],[Marking],[IsNext],[NextDataTime],[Remark])");
            strSql.Append(" values (");
            strSql.Append("@CID,@LDate,@GenJinDataTime,@GenJinYuanYin,@GCount,@Marking,@IsNext,@NextDataTime,@Remark)");
            // The nine parameters must stay in the same order as the nine placeholders in the
            // values list, because OLE DB binds by position. InFoID is not in the column list, so
            // it is never inserted from the model.
            OleDbParameter[] parameters = {
					new OleDbParameter("@CID", OleDbType.Integer,4),
					new OleDbParameter("@LDate", OleDbType.Date),
					new OleDbParameter("@GenJinDataTime", OleDbType.Date),
					new OleDbParameter("@GenJinYuanYin", OleDbType.VarChar,125),
					new OleDbParameter("@GCount", OleDbType.Integer,4),
					new OleDbParameter("@Marking", OleDbType.VarChar,20),
					new OleDbParameter("@IsNext", OleDbType.Boolean),
					new OleDbParameter("@NextDataTime", OleDbType.Date),
					new OleDbParameter("@Remark", OleDbType.VarChar,255)};
            parameters[0].Value = model.CID;
            parameters[1].Value = model.LDate;
            parameters[2].Value = model.GenJinDataTime;
            parameters[3].Value = model.GenJinYuanYin;
            parameters[4].Value = model.GCount;
            parameters[5].Value = model.Marking;
            parameters[6].Value = model.IsNext;
            parameters[7].Value = model.NextDataTime;
            parameters[8].Value = model.Remark;

            // The helper's integer result is written back into model.InFoID and also returned, so
            // the caller's model and the return value agree after the insert.
            model.InFoID = DbHelperOleDb.ExecuteSqlIndenity(strSql.ToString(), parameters);
            return model.InFoID;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(DiectMaketing.Model.GenJin model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [GenJin] set ");
            strSql.Append("[CID]=@CID,");
            strSql.Append("[LDate]=@LDate,");
            strSql.Append("[GenJinDataTime]=@GenJinDataTime,");
            strSql.Append("[GenJinYuanYin]=@GenJinYuanYin,");
            strSql.Append("[GCount]=@GCount,");
            strSql.Append("[Marking]=@Marking,");
            strSql.Append("[IsNext]=@IsNext,");
            strSql.Append("[NextDataTime]=@NextDataTime,");
            strSql.Append("[Remark]=@Remark");
            strSql.Append(" where [InFoID]=@InFoID ");
            // There are ten parameters: the nine set-clause values in column order, then InFoID
            // last because its placeholder comes last, in the where clause. Moving it earlier
            // would bind the key to the wrong placeholder.
            OleDbParameter[] parameters = {
					new OleDbParameter("@CID", OleDbType.Integer,4),
					new OleDbParameter("@LDate", OleDbType.Date),
					new OleDbParameter("@GenJinDataTime", OleDbType.Date),
					new OleDbParameter("@GenJinYuanYin", OleDbType.VarChar,125),
					new OleDbParameter("@GCount", OleDbType.Integer,4),
					new OleDbParameter("@Marking", OleDbType.VarChar,20),
					new OleDbParameter("@IsNext", OleDbType.Boolean),
					new OleDbParameter("@NextDataTime", OleDbType.Date),
					new OleDbParameter("@Remark", OleDbType.VarChar,255),
					new OleDbParameter("@InFoID", OleDbType.Integer,4)};
            parameters[0].Value = model.CID;
            parameters[1].Value = model.LDate;
            parameters[2].Value = model.GenJinDataTime;
            parameters[3].Value = model.GenJinYuanYin;
            parameters[4].Value = model.GCount;
            parameters[5].Value = model.Marking;
            parameters[6].Value = model.IsNext;
            parameters[7].Value = model.NextDataTime;
            parameters[8].Value = model.Remark;
            parameters[9].Value = model.InFoID;

            // Only the row whose InFoID equals model.InFoID is changed. The helper's integer
            // result is returned unchanged.
            return DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(int InFoID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from [GenJin] ");
            strSql.Append(" where [InFoID]=@InFoID ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@InFoID", OleDbType.Integer,4)			};
            // Only rows whose InFoID equals the argument are removed. The helper's integer result
            // is returned as is.
            parameters[0].Value = InFoID;

            return  DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
        }
        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetLists(string strWhere)
        {
            // Joins GenJin to ClientInfo on CID = ClientID and renames the selected columns with
            // Chinese display headings. The join condition already opens the where clause, so
            // strWhere is appended as it stands and must start with its own connector, e.g. " and
            // gj.[GCount]>2". A bare "gj.[GCount]>2" would run straight into the join condition. A
            // null strWhere throws on Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select gj.[InFoID] as 编号,cinfo.[ClientName] as 客户名称,gj.[LDate] as 添加时间,gj.[GenJinYuanYin] as 跟进原因,gj.[GCount] as 跟进次数,gj.[Marking] as 标识,gj.[Remark] as 备注 ");
            strSql.Append(" FROM [GenJin] gj,[ClientInfo] cinfo where gj.CID=cinfo.ClientID ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(strWhere);
            }
            return DbHelperOleDb.Query(strSql.ToString());
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Selects every GenJin column with no join. Unlike GetLists, this method adds the "
            // where " keyword itself, so strWhere holds only the condition: "[CID]=5" gives "...
            // FROM [GenJin]  where [CID]=5". An empty or all-space string returns every row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select [InFoID],[CID],[LDate],[GenJinDataTime],[GenJinYuanYin],[GCount],[Marking],[IsNext],[NextDataTime],[Remark] ");
            strSql.Append(" FROM [GenJin] ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperOleDb.Query(strSql.ToString());
        }
        /// <summary>
        /// 获得跟进提示数据
        /// </summary>
        /// <param name="strWhere">strWhere 条件</param>
        public DataSet GetalertList(string strWhere)
        {
            // Left-joins GenJinXiangXi on InFoID so that strWhere can filter on detail columns
            // while only GenJin columns come back. A GenJin row with several matching detail rows
            // appears once per match. A row with no details still appears, with null detail
            // fields. Columns carry the table prefix because both tables have InFoID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select [GenJin].[InFoID],[GenJin].[CID],[GenJin].[LDate],[GenJin].[GenJinDataTime],[GenJin].[GenJinYuanYin],[GenJin].[GCount],[GenJin].[Marking],[GenJin].[IsNext],[GenJin].[NextDataTime],[GenJin].[Remark] ");
            strSql.Append(" FROM [GenJin] left join [GenJinXiangXi]  ON [GenJin].[InFoID]=[GenJinXiangXi].[InFoID] ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperOleDb.Query(strSql.ToString());
        }
        #endregion  ExtensionMethod
	}
}
