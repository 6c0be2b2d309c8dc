/*
 * Serializable holder for one follow-up entry: ids, two dates, a reason, a count, a marking, a
 * flag for a next contact, and remarks. The properties store and return values unchanged.
 */
using System;
namespace DiectMaketing.Model
{
	/// <summary>
	/// 实体类GenJin 。(客户跟进)
	/// </summary>
	[Serializable]
	public class GenJin
	{
		public GenJin()
		{}
		#region Model
		private int _infoid;
		private int _cid;
		private DateTime _ldate;
		private DateTime _genjindatatime;
		private string _genjinyuanyin;
		/// <summary>
		/// GCount is an int that defaults to 0 and is never incremented by this class.
		/// </summary>
		private int _gcount;
		private string _marking;
		/// <summary>
		/// IsNext and NextDataTime are independent. A next date can be kept while the flag is
		/// false, and the reverse is also possible.
		/// </summary>
		private bool _isnext;
		private DateTime _nextdatatime;
		private string _remark;
		public int InFoID
		{
			set{ _infoid=value;}
			get{return _infoid;}
		}
		public int CID
		{
			set{ _cid=value;}
			get{return _cid;}
		}
		public DateTime LDate
		{
			set{ _ldate=value;}
			get{return _ldate;}
		}
		public DateTime GenJinDataTime
		{
			set{ _genjindatatime=value;}
			get{return _genjindatatime;}
		}
		public string GenJinYuanYin
		{
			set{ _genjinyuanyin=value;}
			get{return _genjinyuanyin;}
		}
		public int GCount
		{
			set{ _gcount=value;}
			get{return _gcount;}
		}
		public string Marking
		{
			set{ _marking=value;}
			get{return _marking;}
		}
		public bool IsNext
		{
			set{ _isnext=value;}
			get{return _isnext;}
		}
		public DateTime NextDataTime
		{
			set{ _nextdatatime=value;}
			get{return _nextdatatime;}
		}
		public string Remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		#endregion Model

	}
}
