/*
 * Reads and writes rows of the [ClientInfo] table through DbHelperOleDb, mapping them to and from
 * DiectMaketing.Model.ClientInfo objects. Each method builds its SQL in a StringBuilder, fills an
 * OleDbParameter array and passes both to one helper call, so nothing is kept between calls. Add
 * and Update bind the model's properties in the same column order as their SQL text. GetLists and
 * GetList append a caller-written filter to the query text as is.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using DiectMaketing.DBUtility;
namespace DiectMaketing.DAL
{
	/// <summary>
	/// 数据访问类:ClientInfo
	/// </summary>
	public class ClientInfo
	{
		/// <summary>
		/// The class has no fields and the constructor does nothing, so every method works only
		/// from its arguments.
		/// </summary>
		public ClientInfo()
		{}
		#region  BasicMethod

	

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ClientID)
		{
			// Counts rows with the given ClientID; turning that count into true or false is left
			// to DbHelperOleDb.Exists.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [ClientInfo]");
			strSql.Append(" where [ClientID]=@ClientID ");
			// OleDb binds parameters by their position in the array, not by name, so each array
			// must list them in the order the @names appear in the SQL text.
			OleDbParameter[] parameters = {
					new OleDbParameter("@ClientID", OleDbType.Integer,4)			};
			parameters[0].Value = ClientID;

			return DbHelperOleDb.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(DiectMaketing.Model.ClientInfo model)
		{
			// Inserts one client and returns its new key; the column list, the values list and the
			// parameter array all follow the same 41-entry order.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [ClientInfo](");
			// ClientID is absent from the column list; the value read back after the insert
			// becomes the model's ClientID.
			strSql.Append("[ClientTypeID],[DepartmentID],[ClientName],[Pric],[Sex],[Marital],[Birthday],[MobileNumber],[PostCode],[Fax],[CompanyTel],[CompanyAddress],[Popsinger],[Company],[Phone],[Address],[Email],[QQ],[MSN],[HomePage],[FamilyMember],[FatherBirthday],[MotherBirthday],[SpouseBirthday],[ChildrenBirthday],[Character],[Hobbies],[Event],[CAddress],[WorkTime],[ContactTime],[IncomeLevel],[EducationalLevel],[GraduateSchool],[Specialty],[GraduateTime],[CDate],[Remark],[begindate],[enddate],[jiguang])");
			strSql.Append(" values (");
			strSql.Append("@ClientTypeID,@DepartmentID,@ClientName,@Pric,@Sex,@Marital,@Birthday,@MobileNumber,@PostCode,@Fax,@CompanyTel,@CompanyAddress,@Popsinger,@Company,@Phone,@Address,@Email,@QQ,@MSN,@HomePage,@FamilyMember,@FatherBirthday,@MotherBirthday,@SpouseBirthday,@ChildrenBirthday,@Character,@Hobbies,@Event,@CAddress,@WorkTime,@ContactTime,@IncomeLevel,@EducationalLevel,@GraduateSchool,@Specialty,@GraduateTime,@CDate,@Remark,@begindate,@enddate,@jiguang)");

			
			// Date parameters carry no size; VarChar sizes such as 125 for CompanyAddress are the
			// lengths declared to the provider, and Pric is typed VarBinary here.
			OleDbParameter[] parameters = {
					new OleDbParameter("@ClientTypeID", OleDbType.Integer,4),
					new OleDbParameter("@DepartmentID", OleDbType.Integer,4),
					new OleDbParameter("@ClientName", OleDbType.VarChar,50),
					new OleDbParameter("@Pric", OleDbType.VarBinary),
					new OleDbParameter("@Sex", OleDbType.VarChar,10),
					new OleDbParameter("@Marital", OleDbType.VarChar,10),
					new OleDbParameter("@Birthday", OleDbType.Date),
					new OleDbParameter("@MobileNumber", OleDbType.VarChar,20),
					new OleDbParameter("@PostCode", OleDbType.VarChar,20),
					new OleDbParameter("@Fax", OleDbType.VarChar,20),
					new OleDbParameter("@CompanyTel", OleDbType.VarChar, 20),
					new OleDbParameter("@CompanyAddress", OleDbType.VarChar,125),
					new OleDbParameter("@Popsinger", OleDbType.VarChar,50),
					new OleDbParameter("@Company", OleDbType.VarChar,125),
					new OleDbParameter("@Phone", OleDbType.VarChar,20),
					new OleDbParameter("@Address", OleDbType.VarChar,125),
					new OleDbParameter("@Email", OleDbType.VarChar,50),
					new OleDbParameter("@QQ", OleDbType.VarChar,20),
					new OleDbParameter("@MSN", OleDbType.VarChar, 20),
					new OleDbParameter("@HomePage", OleDbType.VarChar,50),
					new OleDbParameter("@FamilyMember", OleDbType.VarChar,50),
					new OleDbParameter("@FatherBirthday", OleDbType.Date),
					new OleDbParameter("@MotherBirthday", OleDbType.Date),
					new OleDbParameter("@SpouseBirthday", OleDbType.Date),
					new OleDbParameter("@ChildrenBirthday", OleDbType.Date),
					new OleDbParameter("@Character", OleDbType.VarChar,125),
					new OleDbParameter("@Hobbies", OleDbType.VarChar,125),
					new OleDbParameter("@Event", OleDbType.VarChar,125),
					new OleDbParameter("@CAddress", OleDbType.VarChar,255),
					new OleDbParameter("@WorkTime", OleDbType.Date),
					new OleDbParameter("@ContactTime", OleDbType.Date),
					new OleDbParameter("@IncomeLevel", OleDbType.VarChar,50),
					new OleDbParameter("@EducationalLevel", OleDbType.VarChar,50),
					new OleDbParameter("@GraduateSchool", OleDbType.VarChar, 50),
					new OleDbParameter("@Specialty", OleDbType.VarChar,50),
					new OleDbParameter("@GraduateTime", OleDbType.Date),
					new OleDbParameter("@CDate", OleDbType.Date),
					new OleDbParameter("@Remark", OleDbType.VarChar,255),
                    new OleDbParameter("@begindate",OleDbType.Date),
                    new OleDbParameter("@enddate",OleDbType.Date),
                    new OleDbParameter("@jiguang",OleDbType.VarChar,50)};
			// Indexes 0 to 40 match the array entry for entry; e.g. index 28 is CAddress and 29 is
			// WorkTime, so adding a column means shifting every later index in the SQL, the array
			// and these assignments.
			parameters[0].Value = model.ClientTypeID;
			parameters[1].Value = model.DepartmentID;
			parameters[2].Value = model.ClientName;
			parameters[3].Value = model.Pric;
			parameters[4].Value = model.Sex;
			parameters[5].Value = model.Marital;
			parameters[6].Value = model.Birthday;
			parameters[7].Value = model.MobileNumber;
			parameters[8].Value = model.PostCode;
			parameters[9].Value = model.Fax;
			parameters[10].Value = model.CompanyTel;
			parameters[11].Value = model.CompanyAddress;
			parameters[12].Value = model.Popsinger;
			parameters[13].Value = model.Company;
			parameters[14].Value = model.Phone;
			parameters[15].Value = model.Address;
			parameters[16].Value = model.Email;
			parameters[17].Value = model.QQ;
			parameters[18].Value = model.MSN;
			parameters[19].Value = model.HomePage;
			parameters[20].Value = model.FamilyMember;
			parameters[21].Value = model.FatherBirthday;
			parameters[22].Value = model.MotherBirthday;
			parameters[23].Value = model.SpouseBirthday;
			parameters[24].Value = model.ChildrenBirthday;
			parameters[25].Value = model.Character;
			parameters[26].Value = model.Hobbies;
			parameters[27].Value = model.Event;
			parameters[28].Value = model.CAddress;
			parameters[29].Value = model.WorkTime;
			parameters[30].Value = model.ContactTime;
			parameters[31].Value = model.IncomeLevel;
			parameters[32].Value = model.EducationalLevel;
			parameters[33].Value = model.GraduateSchool;
			parameters[34].Value = model.Specialty;
			parameters[35].Value = model.GraduateTime;
			parameters[36].Value = model.CDate;
			parameters[37].Value = model.Remark;
			parameters[38].Value = model.Begindate;
			parameters[39].Value = model.Enddate;
            parameters[40].Value = model.Jiguang ;


			// The helper's object result is unboxed straight to int, which succeeds only for a
			// boxed Int32. It is stored on the model before returning, so the caller's object
			// carries its new key.
			model.ClientID =(int)  DbHelperOleDb.ExecuteSqlIndenity(strSql.ToString(),parameters);
            return model.ClientID;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int UpdateTypeDepartment(DiectMaketing.Model.ClientInfo model)
		{
			// Changes only the type and department of one client, leaving every other column as
			// stored.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [ClientInfo] set ");
            // The two IDs are formatted into the SQL text instead of being parameters; e.g.
            // ClientTypeID 3 and DepartmentID 5 give "[ClientTypeID]=3,[DepartmentID]=5", and only
            // @ClientID stays a parameter.
            strSql.Append(string.Format("[ClientTypeID]={0},", model.ClientTypeID));

            // No trailing comma here, since this is the last assignment before the where clause.
            strSql.Append(string.Format("[DepartmentID]={0}",model.DepartmentID));
			strSql.Append(" where ClientID=@ClientID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ClientID", OleDbType.Integer,4)};
			parameters[0].Value = model.ClientID;

			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(DiectMaketing.Model.ClientInfo model)
		{
			// Overwrites 40 columns of the row whose ClientID equals model.ClientID with the
			// model's current values. A partly filled model therefore replaces stored data with
			// whatever its other properties hold.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [ClientInfo] set ");
			strSql.Append("[ClientTypeID]=@ClientTypeID,");
			strSql.Append("[DepartmentID]=@DepartmentID,");
			strSql.Append("[ClientName]=@ClientName,");
			strSql.Append("[Pric]=@Pric,");
			strSql.Append("[Sex]=@Sex,");
			strSql.Append("[Marital]=@Marital,");
			strSql.Append("[Birthday]=@Birthday,");
			strSql.Append("[MobileNumber]=@MobileNumber,");
			strSql.Append("[PostCode]=@PostCode,");
			strSql.Append("[Fax]=@Fax,");
			strSql.Append("[CompanyTel]=@CompanyTel,");
			strSql.Append("[CompanyAddress]=@CompanyAddress,");
			strSql.Append("[Popsinger]=@Popsinger,");
			strSql.Append("[Company]=@Company,");
			strSql.Append("[Phone]=@Phone,");
			strSql.Append("[Address]=@Address,");
			strSql.Append("[Email]=@Email,");
			strSql.Append("[QQ]=@QQ,");
			strSql.Append("[MSN]=@MSN,");
			strSql.Append("[HomePage]=@HomePage,");
			strSql.Append("[FamilyMember]=@FamilyMember,");
			strSql.Append("[FatherBirthday]=@FatherBirthday,");
			strSql.Append("[MotherBirthday]=@MotherBirthday,");
			strSql.Append("[SpouseBirthday]=@SpouseBirthday,");
			strSql.Append("[ChildrenBirthday]=@ChildrenBirthday,");
			strSql.Append("[Character]=@Character,");
			strSql.Append("[Hobbies]=@Hobbies,");
			strSql.Append("[Event]=@Event,");
			// CAddress is not assigned, so Update keeps the stored CAddress; that is why WorkTime
			// sits at index 28 below rather than 29 as in Add.
			strSql.Append("[WorkTime]=@WorkTime,");
			strSql.Append("[ContactTime]=@ContactTime,");
			strSql.Append("[IncomeLevel]=@IncomeLevel,");
			strSql.Append("[EducationalLevel]=@EducationalLevel,");
			strSql.Append("[GraduateSchool]=@GraduateSchool,");
			strSql.Append("[Specialty]=@Specialty,");
			strSql.Append("[GraduateTime]=@GraduateTime,");
			strSql.Append("[CDate]=@CDate,");
			strSql.Append("[Remark]=@Remark,");
			strSql.Append("[begindate]=@begindate,");
			strSql.Append("[enddate]=@enddate,");
			// The last assignment has no trailing comma because the where clause follows.
			strSql.Append("[jiguang]=@jiguang");
			strSql.Append(" where ClientID=@ClientID ");
			// The array ends with @ClientID because the where clause holds the last placeholder in
			// the text; under positional binding, moving it earlier would shift every value onto
			// the wrong column.
			OleDbParameter[] parameters = {
					new OleDbParameter("@ClientTypeID", OleDbType.Integer,4),
					new OleDbParameter("@DepartmentID", OleDbType.Integer,4),
					new OleDbParameter("@ClientName", OleDbType.VarChar,50),
					new OleDbParameter("@Pric", OleDbType.Binary),
					new OleDbParameter("@Sex", OleDbType.VarChar,10),
					new OleDbParameter("@Marital", OleDbType.VarChar,10),
					new OleDbParameter("@Birthday", OleDbType.Date),
					new OleDbParameter("@MobileNumber", OleDbType.VarChar,20),
					new OleDbParameter("@PostCode", OleDbType.VarChar,20),
					new OleDbParameter("@Fax", OleDbType.VarChar,20),
					new OleDbParameter("@CompanyTel", OleDbType.VarChar, 20),
					new OleDbParameter("@CompanyAddress", OleDbType.VarChar,125),
					new OleDbParameter("@Popsinger", OleDbType.VarChar,50),
					new OleDbParameter("@Company", OleDbType.VarChar,125),
					new OleDbParameter("@Phone", OleDbType.VarChar,20),
					new OleDbParameter("@Address", OleDbType.VarChar,125),
					new OleDbParameter("@Email", OleDbType.VarChar,50),
					new OleDbParameter("@QQ", OleDbType.VarChar,20),
					new OleDbParameter("@MSN", OleDbType.VarChar, 20),
					new OleDbParameter("@HomePage", OleDbType.VarChar,50),
					new OleDbParameter("@FamilyMember", OleDbType.VarChar,50),
					new OleDbParameter("@FatherBirthday", OleDbType.Date),
					new OleDbParameter("@MotherBirthday", OleDbType.Date),
					new OleDbParameter("@SpouseBirthday", OleDbType.Date),
					new OleDbParameter("@ChildrenBirthday", OleDbType.Date),
					new OleDbParameter("@Character", OleDbType.VarChar,125),
					new OleDbParameter("@Hobbies", OleDbType.VarChar,125),
					new OleDbParameter("@Event", OleDbType.VarChar,125),
					new OleDbParameter("@WorkTime", OleDbType.Date),
					new OleDbParameter("@ContactTime", OleDbType.Date),
					new OleDbParameter("@IncomeLevel", OleDbType.VarChar,50),
					new OleDbParameter("@EducationalLevel", OleDbType.VarChar,50),
					new OleDbParameter("@GraduateSchool", OleDbType.VarChar, 50),
					new OleDbParameter("@Specialty", OleDbType.VarChar,50),
					new OleDbParameter("@GraduateTime", OleDbType.Date),
					new OleDbParameter("@CDate", OleDbType.Date),
					new OleDbParameter("@Remark", OleDbType.VarChar,255),
					new OleDbParameter("@begindate",OleDbType.Date),
					new OleDbParameter("@enddate",OleDbType.Date),
					new OleDbParameter("@jiguang",OleDbType.VarChar,50),
					new OleDbParameter("@ClientID", OleDbType.Integer,4)};
			parameters[0].Value = model.ClientTypeID;
			parameters[1].Value = model.DepartmentID;
			parameters[2].Value = model.ClientName;
			parameters[3].Value = model.Pric;
			parameters[4].Value = model.Sex;
			parameters[5].Value = model.Marital;
			parameters[6].Value = model.Birthday;
			parameters[7].Value = model.MobileNumber;
			parameters[8].Value = model.PostCode;
			parameters[9].Value = model.Fax;
			parameters[10].Value = model.CompanyTel;
			parameters[11].Value = model.CompanyAddress;
			parameters[12].Value = model.Popsinger;
			parameters[13].Value = model.Company;
			parameters[14].Value = model.Phone;
			parameters[15].Value = model.Address;
			parameters[16].Value = model.Email;
			parameters[17].Value = model.QQ;
			parameters[18].Value = model.MSN;
			parameters[19].Value = model.HomePage;
			parameters[20].Value = model.FamilyMember;
			parameters[21].Value = model.FatherBirthday;
			parameters[22].Value = model.MotherBirthday;
			parameters[23].Value = model.SpouseBirthday;
			parameters[24].Value = model.ChildrenBirthday;
			parameters[25].Value = model.Character;
			parameters[26].Value = model.Hobbies;
			parameters[27].Value = model.Event;
			parameters[28].Value = model.WorkTime;
			parameters[29].Value = model.ContactTime;
			parameters[30].Value = model.IncomeLevel;
			parameters[31].Value = model.EducationalLevel;
			parameters[32].Value = model.GraduateSchool;
			parameters[33].Value = model.Specialty;
			parameters[34].Value = model.GraduateTime;
			parameters[35].Value = model.CDate;
			parameters[36].Value = model.Remark;
			parameters[37].Value = model.Begindate;
			parameters[38].Value = model.Enddate;
			// A null Jiguang is sent as an empty string; the other properties are passed as they
			// are.
			parameters[39].Value = model.Jiguang ?? "";
			parameters[40].Value = model.ClientID;

			// Returns DbHelperOleDb.ExecuteSql's result for the statement unchanged.
			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int ClientID)
		{
			
			// Deletes by key alone without first checking that the row exists, so the caller
			// learns the outcome only from the returned value.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [ClientInfo] ");
			strSql.Append(" where [ClientID]=@ClientID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ClientID", OleDbType.Integer,4)			};
			parameters[0].Value = ClientID;

			return DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
		

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetLists(string strWhere)
		{
			// Builds a display query: columns get Chinese aliases, and the type and department IDs
			// are replaced by their names from the two joined tables.
			StringBuilder strSql=new StringBuilder();
			// Pric, begindate, enddate and jiguang are not selected here, unlike in GetList.
			strSql.Append("select cinfo.[ClientID] as 编号,ctype.[ClientTypeName] as 类别名称,depar.[DepartmentName] as 部门名称,cinfo.[ClientName] as 客户姓名,cinfo.[Sex] as 客户性别,cinfo.[Marital] as 婚否,cinfo.[Birthday] as 生日,cinfo.[MobileNumber] as 手机号码,cinfo.[PostCode] as 邮政号码,cinfo.[Fax] as 传真,cinfo.[CompanyTel] as 公司电话,cinfo.[CompanyAddress] as 公司地址,cinfo.[Popsinger] as 职业,cinfo.[Company] as 公司,cinfo.[Phone] as 电话,cinfo.[Address] as 地址,cinfo.[Email] as 电子邮件,cinfo.[QQ] as QQ,cinfo.[MSN] as MSN,cinfo.[HomePage] as 个人主页,cinfo.[FamilyMember] as 家庭成员,cinfo.[FatherBirthday] as 父亲生日,cinfo.[MotherBirthday] as 母亲生日,cinfo.[SpouseBirthday] as 妻子生日,cinfo.[ChildrenBirthday] as 孩子生日,cinfo.[Character] as 性格,cinfo.[Hobbies] as 兴趣爱好,cinfo.[Event] as 事件,cinfo.[CAddress] as 联系地址,cinfo.[WorkTime] as 工作时间,cinfo.[ContactTime] as 联系时间,cinfo.[IncomeLevel] as 收入水平,cinfo.[EducationalLevel] as 教育水平,cinfo.[GraduateSchool] as 毕业学校,cinfo.[Specialty] as 专业,cinfo.[GraduateTime] as 毕业时间,cinfo.[CDate] as 参加时间,cinfo.[Remark] as 备注");
			// Left joins keep clients whose type or department has no match, and for those rows
			// the name columns hold no value. The parentheses make the second join apply to the
			// result of the first.
			strSql.Append(" FROM ([ClientInfo] as cinfo left join [ClientType] as ctype on cinfo.ClientTypeID=ctype.ClientTypeID) left join [DepartmentKeyin] as depar on depar.DepartmentID=cinfo.DepartmentID ");
			// A null strWhere throws at Trim; blank text returns every client.
			if(strWhere.Trim()!="")
			{
				// Appended with no space and no "where", so the caller writes the whole clause,
				// e.g. " where cinfo.ClientTypeID=2", and can refer to the cinfo, ctype and depar
				// aliases.
				strSql.Append(strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns raw ClientInfo rows with all 42 stored columns under their own names, with
			// no joins.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select [ClientID],[ClientTypeID],[DepartmentID],[ClientName],[Pric],[Sex],[Marital],[Birthday],[MobileNumber],[PostCode],[Fax],[CompanyTel],[CompanyAddress],[Popsinger],[Company],[Phone],[Address],[Email],[QQ],[MSN],[HomePage],[FamilyMember],[FatherBirthday],[MotherBirthday],[SpouseBirthday],[ChildrenBirthday],[Character],[Hobbies],[Event],[CAddress],[WorkTime],[ContactTime],[IncomeLevel],[EducationalLevel],[GraduateSchool],[Specialty],[GraduateTime],[CDate],[Remark],[begindate],[enddate],[jiguang] ");
			strSql.Append(" FROM [ClientInfo] ");
			if(strWhere.Trim()!="")
			{
				// Here the method adds " where " itself, so strWhere holds only the condition;
				// e.g. "ClientTypeID=2" becomes "... FROM [ClientInfo]  where ClientTypeID=2".
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		#endregion BasicMethod
	}
}
