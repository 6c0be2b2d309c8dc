/*
 * Builds SQL text for the DepartmentKeyin table and runs it through DbHelperOleDb: a count-based
 * existence check, an insert, an update and a delete by DepartmentID, and a select with an
 * optional condition. Each of the first four fills an OleDbParameter array from the model or key
 * and passes it with the SQL, while GetList builds its query by string concatenation and passes no
 * parameters. OleDb binds parameters by position, not by name, so each array must list its
 * parameters in the same order as their placeholders appear in the SQL.
 */
using System.Data;
using System.Data.OleDb;
using System.Text;
namespace DiectMaketing.DAL
{
	/// <summary>
	/// 数据访问类:DepartmentKeyin
	/// </summary>
	public class DepartmentKeyin
	{
		public DepartmentKeyin()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int DepartmentID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [DepartmentKeyin]");
			strSql.Append(" where [DepartmentID]=@DepartmentID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@DepartmentID", OleDbType.Integer,4)			};
			parameters[0].Value = DepartmentID;

			return DiectMaketing.DBUtility.DbHelperOleDb.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(DiectMaketing.Model.DepartmentKeyin model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [DepartmentKeyin](");
			strSql.Append("[DepartmentName],[SuperiorOrganization],[Responsibleperson],[Remark])");
			strSql.Append(" values (");
			strSql.Append("@DepartmentName,@SuperiorOrganization,@Responsibleperson,@Remark)");
			// The parameter order follows the column list above: name, superior organization,
			// responsible person, remark.
			OleDbParameter[] parameters = {
					new OleDbParameter("@DepartmentName", OleDbType.VarChar,20),
					new OleDbParameter("@SuperiorOrganization", OleDbType.Integer,4),
					new OleDbParameter("@Responsibleperson", OleDbType.VarChar,20),
					new OleDbParameter("@Remark", OleDbType.VarChar,125)};
			parameters[0].Value = model.DepartmentName;
			parameters[1].Value = model.SuperiorOrganization;
			parameters[2].Value = model.Responsibleperson;
			parameters[3].Value = model.Remark;

			// DepartmentID is not inserted. The value returned by ExecuteSqlIndenity is written
			// back into the model, so the caller's object carries the new key, and the same value
			// is returned.
			model.DepartmentID = DiectMaketing.DBUtility.DbHelperOleDb.ExecuteSqlIndenity(strSql.ToString(),parameters);
            return model.DepartmentID;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(DiectMaketing.Model.DepartmentKeyin model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [DepartmentKeyin] set ");
			strSql.Append("[DepartmentName]=@DepartmentName,");
			strSql.Append("[SuperiorOrganization]=@SuperiorOrganization,");
			strSql.Append("[Responsibleperson]=@Responsibleperson,");
			strSql.Append("[Remark]=@Remark");
			strSql.Append(" where [DepartmentID]=@DepartmentID ");
			// DepartmentID comes last because its placeholder is the last one in the statement,
			// after the four SET columns. Moving it earlier would bind values to the wrong
			// columns.
			OleDbParameter[] parameters = {
					new OleDbParameter("@DepartmentName", OleDbType.VarChar,20),
					new OleDbParameter("@SuperiorOrganization", OleDbType.Integer,4),
					new OleDbParameter("@Responsibleperson", OleDbType.VarChar,20),
					new OleDbParameter("@Remark", OleDbType.VarChar,125),
					new OleDbParameter("@DepartmentID", OleDbType.Integer,4)};
			parameters[0].Value = model.DepartmentName;
			parameters[1].Value = model.SuperiorOrganization;
			parameters[2].Value = model.Responsibleperson;
			parameters[3].Value = model.Remark;
			parameters[4].Value = model.DepartmentID;

			return DiectMaketing.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int DepartmentID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [DepartmentKeyin] ");
			strSql.Append(" where [DepartmentID]=@DepartmentID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@DepartmentID", OleDbType.Integer,4)			};
			parameters[0].Value = DepartmentID;

			return DiectMaketing.DBUtility.DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

        #endregion  BasicMethod

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select [DepartmentID],[DepartmentName],[SuperiorOrganization],[Responsibleperson],[Remark] ");
            strSql.Append(" FROM [DepartmentKeyin] ");
            // A null strWhere makes Trim throw. A blank or whitespace-only one leaves the query
            // unfiltered, so GetList("") selects every row.
            if (strWhere.Trim() != "")
            {
                // The condition is appended as raw SQL text, so it must already be valid SQL. For
                // example, "[SuperiorOrganization]=3" produces "... FROM [DepartmentKeyin]  where
                // [SuperiorOrganization]=3".
                strSql.Append(" where " + strWhere);
            }
            // Query receives only the SQL string, because this path builds no parameter array.
            return DiectMaketing.DBUtility.DbHelperOleDb.Query(strSql.ToString());
        }

    }
}
