/*
 * Serializable data holder for one client record. Every property stores and returns its field
 * unchanged, with no checks or conversion. Value-type fields (the ints and the many DateTime
 * fields) cannot be null, so an unset one reads as 0 or DateTime.MinValue. An unset string or
 * byte[] field reads as null. [Serializable] lets formatters that honour the attribute serialize
 * the private fields.
 */
using System;
namespace DiectMaketing.Model
{
	/// <summary>
	/// 实体类ClientInfo 。(客户信息)
	/// </summary>
	[Serializable]
	public class ClientInfo
	{
		public ClientInfo()
		{}
		#region Model
		/// <summary>
		/// ClientID, ClientTypeID and DepartmentID are plain ints, so 0 is both the unset default
		/// and a storable value. The class cannot tell the two apart.
		/// </summary>
		private int _clientid;
		private int _clienttypeid;
		private int _departmentid;
		private string _clientname;
		/// <summary>
		/// Holds raw bytes by reference, not as text.
		/// </summary>
		private byte[] _pric;
		private string _sex;
		private string _marital;
		/// <summary>
		/// DateTime cannot be null, so a missing birthday is indistinguishable from
		/// DateTime.MinValue unless the caller chooses another marker.
		/// </summary>
		private DateTime _birthday;
		private string _mobilenumber;
		private string _postcode;
		private string _fax;
		private string _companytel;
		private string _companyaddress;
		private string _popsinger;
		private string _company;
		private string _phone;
		private string _address;
		private string _email;
		private string _qq;
		private string _msn;
		private string _homepage;
		private string _familymember;
		/// <summary>
		/// The four relatives' birthdays are independent DateTime fields, each reading
		/// DateTime.MinValue until set.
		/// </summary>
		private DateTime _fatherbirthday;
		private DateTime _motherbirthday;
		private DateTime _spousebirthday;
		private DateTime _childrenbirthday;
		private string _character;
		private string _hobbies;
		private string _event;
		private string _caddress;
		private DateTime _worktime;
		private DateTime _contacttime;
		private string _incomelevel;
		private string _educationallevel;
		private string _graduateschool;
		private string _specialty;
		private DateTime _graduatetime;
		private DateTime _cdate;
		private string _remark;
		/// <summary>
		/// Begindate and Enddate are separate values, and nothing in this class relates them.
		/// </summary>
		private DateTime _begindate;
		private DateTime _enddate;
		private string _jiguang;
		public int ClientID
		{
			set{ _clientid=value;}
			get{return _clientid;}
		}
		public int ClientTypeID
		{
			set{ _clienttypeid=value;}
			get{return _clienttypeid;}
		}
		public int DepartmentID
		{
			set{ _departmentid=value;}
			get{return _departmentid;}
		}
		public string ClientName
		{
			set{ _clientname=value;}
			get{return _clientname;}
		}
		/// <summary>
		/// The getter returns the stored array itself, not a copy, so changes made through the
		/// caller's array are seen here too.
		/// </summary>
		public byte[] Pric
		{
			set{ _pric=value;}
			get{return _pric;}
		}
		public string Sex
		{
			set{ _sex=value;}
			get{return _sex;}
		}
		public string Marital
		{
			set{ _marital=value;}
			get{return _marital;}
		}
		/// <summary>
		/// Returns whatever was stored, with no age or range check.
		/// </summary>
		public DateTime Birthday
		{
			set{ _birthday=value;}
			get{return _birthday;}
		}
		public string MobileNumber
		{
			set{ _mobilenumber=value;}
			get{return _mobilenumber;}
		}
		public string PostCode
		{
			set{ _postcode=value;}
			get{return _postcode;}
		}
		public string Fax
		{
			set{ _fax=value;}
			get{return _fax;}
		}
		public string CompanyTel
		{
			set{ _companytel=value;}
			get{return _companytel;}
		}
		public string CompanyAddress
		{
			set{ _companyaddress=value;}
			get{return _companyaddress;}
		}
		public string Popsinger
		{
			set{ _popsinger=value;}
			get{return _popsinger;}
		}
		public string Company
		{
			set{ _company=value;}
			get{return _company;}
		}
		public string Phone
		{
			set{ _phone=value;}
			get{return _phone;}
		}
		public string Address
		{
			set{ _address=value;}
			get{return _address;}
		}
		public string Email
		{
			set{ _email=value;}
			get{return _email;}
		}
		public string QQ
		{
			set{ _qq=value;}
			get{return _qq;}
		}
		public string MSN
		{
			set{ _msn=value;}
			get{return _msn;}
		}
		public string HomePage
		{
			set{ _homepage=value;}
			get{return _homepage;}
		}
		public string FamilyMember
		{
			set{ _familymember=value;}
			get{return _familymember;}
		}
		public DateTime FatherBirthday
		{
			set{ _fatherbirthday=value;}
			get{return _fatherbirthday;}
		}
		public DateTime MotherBirthday
		{
			set{ _motherbirthday=value;}
			get{return _motherbirthday;}
		}
		public DateTime SpouseBirthday
		{
			set{ _spousebirthday=value;}
			get{return _spousebirthday;}
		}
		public DateTime ChildrenBirthday
		{
			set{ _childrenbirthday=value;}
			get{return _childrenbirthday;}
		}
		public string Character
		{
			set{ _character=value;}
			get{return _character;}
		}
		public string Hobbies
		{
			set{ _hobbies=value;}
			get{return _hobbies;}
		}
		public string Event
		{
			set{ _event=value;}
			get{return _event;}
		}
		public string CAddress
		{
			set{ _caddress=value;}
			get{return _caddress;}
		}
		public DateTime WorkTime
		{
			set{ _worktime=value;}
			get{return _worktime;}
		}
		public DateTime ContactTime
		{
			set{ _contacttime=value;}
			get{return _contacttime;}
		}
		public string IncomeLevel
		{
			set{ _incomelevel=value;}
			get{return _incomelevel;}
		}
		public string EducationalLevel
		{
			set{ _educationallevel=value;}
			get{return _educationallevel;}
		}
		public string GraduateSchool
		{
			set{ _graduateschool=value;}
			get{return _graduateschool;}
		}
		public string Specialty
		{
			set{ _specialty=value;}
			get{return _specialty;}
		}
		public DateTime GraduateTime
		{
			set{ _graduatetime=value;}
			get{return _graduatetime;}
		}
		public DateTime CDate
		{
			set{ _cdate=value;}
			get{return _cdate;}
		}
		public string Remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		/// <summary>
		/// Plain setter with no comparison against Enddate.
		/// </summary>
		public DateTime Begindate
		{
			set{ _begindate=value;}
			get{return _begindate;}
		}
		public DateTime Enddate
		{
			set{ _enddate=value;}
			get{return _enddate;}
		}
		public string Jiguang
		{
			set{ _jiguang=value;}
			get{return _jiguang;}
		}
		#endregion Model

	}
}
