/*
 * Serializable holder for one detail line of a follow-up: its own id, an InFoID value, a date, and
 * two text fields. The properties store and return values unchanged.
 */
using System;
namespace DiectMaketing.Model
{
	/// <summary>
	/// 实体类GenJinXiangXi 。(跟进详细)
	/// </summary>
	[Serializable]
	public class GenJinXiangXi
	{
		public GenJinXiangXi()
		{}
		#region Model
		private int _genjinxiangxiid;
		/// <summary>
		/// Shares its name with GenJin's InFoID, but nothing in this class checks that such a
		/// record exists.
		/// </summary>
		private int _infoid;
		private DateTime _genjindatatime;
		private string _duifadafu;
		private string _remark;
		public int GenJinXiangXiID
		{
			set{ _genjinxiangxiid=value;}
			get{return _genjinxiangxiid;}
		}
		public int InFoID
		{
			set{ _infoid=value;}
			get{return _infoid;}
		}
		public DateTime GenJinDataTime
		{
			set{ _genjindatatime=value;}
			get{return _genjindatatime;}
		}
		public string DuiFaDaFu
		{
			set{ _duifadafu=value;}
			get{return _duifadafu;}
		}
		public string Remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		#endregion Model

	}
}
