/*
 * Reads and writes rows of the [GenJinXiangXi] table for the DiectMaketing.Model.GenJinXiangXi
 * model through DbHelperOleDb. Exists, Add and Update bind values as OleDb parameters, while
 * Delete(string) and GetList append caller-supplied condition text after "where". Delete by id
 * builds such a condition and forwards to Delete(string). The class keeps no state between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using DiectMaketing.DBUtility;//Please add references
namespace DiectMaketing.DAL
{
	/// <summary>
	/// data access classes:'GenJinXiangXi'
	/// </summary>
	public class GenJinXiangXi
	{
		public GenJinXiangXi()
		{}
		#region of BasicMethod

		/// <summary>
		/// Whether there is a record, exists 确实、实际存在
		/// </summary>
		public bool Exists(int GenJinXiangXiID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [GenJinXiangXi]");
			strSql.Append(" where [GenJinXiangXiID]=@GenJinXiangXiID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@GenJinXiangXiID", OleDbType.Integer,4)			};
			parameters[0].Value = GenJinXiangXiID;

			return DbHelperOleDb.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// add a data
		/// </summary>
		public int Add(DiectMaketing.Model.GenJinXiangXi model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [GenJinXiangXi](");
			strSql.Append("[InFoID],[GenJinDataTime],[DuiFaDaFu],[Remark])");
			strSql.Append(" values (");
			strSql.Append("@InFoID,@GenJinDataTime,@DuiFaDaFu,@Remark)");
			OleDbParameter[] parameters = {
					new OleDbParameter("@InFoID", OleDbType.Integer,4),
					new OleDbParameter("@GenJinDataTime", OleDbType.Date),
					new OleDbParameter("@DuiFaDaFu", OleDbType.VarChar,125),
					new OleDbParameter("@Remark", OleDbType.VarChar,255)};
			parameters[0].Value = model.InFoID;
			parameters[1].Value = model.GenJinDataTime;
			parameters[2].Value = model.DuiFaDaFu;
			parameters[3].Value = model.Remark;

			// The value returned by ExecuteSqlIndenity is written back into the model's key and
			// also returned, so the caller's model holds it after the call.
			model.GenJinXiangXiID=DbHelperOleDb.ExecuteSqlIndenity(strSql.ToString(),parameters);
			return model.GenJinXiangXiID;
		}
		/// <summary>
		/// update a data
		/// </summary>
		public int Update(DiectMaketing.Model.GenJinXiangXi model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [GenJinXiangXi] set ");
			strSql.Append("[InFoID]=@InFoID,");
			strSql.Append("[GenJinDataTime]=@GenJinDataTime,");
			strSql.Append("[DuiFaDaFu]=@DuiFaDaFu,");
			strSql.Append("[Remark]=@Remark");
			strSql.Append(" where [GenJinXiangXiID]=@GenJinXiangXiID ");
			// OleDb binds these by position, not by name, so their order must follow the
			// placeholders in the SQL text; the key comes last because its placeholder is in the
			// where clause.
			OleDbParameter[] parameters = {
					new OleDbParameter("@InFoID", OleDbType.Integer,4),
					new OleDbParameter("@GenJinDataTime", OleDbType.Date),
					new OleDbParameter("@DuiFaDaFu", OleDbType.VarChar,125),
					new OleDbParameter("@Remark", OleDbType.VarChar,255),
					new OleDbParameter("@GenJinXiangXiID", OleDbType.Integer,4)};
			parameters[0].Value = model.InFoID;
			parameters[1].Value = model.GenJinDataTime;
			parameters[2].Value = model.DuiFaDaFu;
			parameters[3].Value = model.Remark;
			parameters[4].Value = model.GenJinXiangXiID;

			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// Delete a data according to primary key
		/// </summary>
		public int Delete(int GenJinXiangXiID)
		{
			// For example, an id of 42 gives "[GenJinXiangXiID]=42", which Delete(string) turns
			// into a delete limited to that row.
			string strsql=string.Format("[GenJinXiangXiID]={0}",GenJinXiangXiID);  
			return Delete(strsql); 
		}
		//Delete a data
		public int Delete(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [GenJinXiangXi] ");
			// A blank or whitespace-only condition leaves out the where clause, so every row is
			// deleted; a null condition throws a NullReferenceException at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.ExecuteSql(strSql.ToString());
		}
		/// <summary>
		/// get list data according to search condition
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select [GenJinXiangXiID],[InFoID],[GenJinDataTime],[DuiFaDaFu],[Remark] ");
			strSql.Append(" FROM [GenJinXiangXi] ");
			// As in Delete(string), a blank condition returns every row with the five listed
			// columns.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}
		#endregion  of BasicMethod
	}
}
