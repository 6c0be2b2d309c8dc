/*
 * Holds one planned-target record as a serializable data object: a date, a set of integer
 * counters, a free-text note and a string CID. Each value sits in a private field behind a plain
 * get/set property, and no property validates, so any int, including a negative one, and null
 * strings are accepted. The [Serializable] attribute lets .NET serialization write and read
 * instances field by field.
 */
using System;
namespace DiectMaketing.Model
{
	/// <summary>
	/// 实体类PlannedTarget 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class PlannedTarget
	{
		#region Model
		/// <summary>
		/// Like the other int fields this is 0 until assigned; an unset _datetimes holds
		/// DateTime.MinValue and unset strings are null, so a new object reads as all zeros rather
		/// than as empty.
		/// </summary>
		private int _plannedtargetid;
		private DateTime _datetimes;
		private int _gerenpv;
		private int _gerenzhengqupv;
		private int _xiaozupv;
		private int _xiaozuzhengqupv;
		private int _tuantipv;
		private int _tuantizhengqupv;
		private int _benyueyaoyurenyuan;
		private int _xinzhengkehu;
		private int _xinzhengyewwdaibiao;
		private int _xinzhengyewuzhuren;
		private string _beizhu;
		private string _cid;
		/// <summary>
		/// 自动编号
		/// </summary>
		public int PlannedTargetID
		{
			// The value passes straight through; nothing here ties the id to a stored row.
			set{ _plannedtargetid=value;}
			get{return _plannedtargetid;}
		}
		/// <summary>
		/// 日期
		/// </summary>
		public DateTime DateTimes
		{
			set{ _datetimes=value;}
			get{return _datetimes;}
		}
		/// <summary>
		/// 个人PV
		/// </summary>
		public int GeRenPV
		{
			set{ _gerenpv=value;}
			get{return _gerenpv;}
		}
		/// <summary>
		/// 个人正区PV
		/// </summary>
		public int GeRenZhengQuPV
		{
			set{ _gerenzhengqupv=value;}
			get{return _gerenzhengqupv;}
		}
		/// <summary>
		/// 小组PV
		/// </summary>
		public int XiaoZuPV
		{
			set{ _xiaozupv=value;}
			get{return _xiaozupv;}
		}
		/// <summary>
		/// 小组正区PV
		/// </summary>
		public int XiaoZuZhengQuPV
		{
			set{ _xiaozuzhengqupv=value;}
			get{return _xiaozuzhengqupv;}
		}
		/// <summary>
		/// 团体PV
		/// </summary>
		public int TuanTiPV
		{
			set{ _tuantipv=value;}
			get{return _tuantipv;}
		}
		/// <summary>
		/// 团体正区PV
		/// </summary>
		public int TuanTiZhengQuPV
		{
			set{ _tuantizhengqupv=value;}
			get{return _tuantizhengqupv;}
		}
		/// <summary>
		/// 本月邀约人员
		/// </summary>
		public int BenYueYaoYuRenYuan
		{
			set{ _benyueyaoyurenyuan=value;}
			get{return _benyueyaoyurenyuan;}
		}
		/// <summary>
		/// 新增客户
		/// </summary>
		public int XinZhengKeHu
		{
			set{ _xinzhengkehu=value;}
			get{return _xinzhengkehu;}
		}
		/// <summary>
		/// 新增业务代表
		/// </summary>
		public int XinZhengYeWwDaiBiao
		{
			set{ _xinzhengyewwdaibiao=value;}
			get{return _xinzhengyewwdaibiao;}
		}
		/// <summary>
		/// 新增业务主任
		/// </summary>
		public int XinZhengYeWuZhuRen
		{
			set{ _xinzhengyewuzhuren=value;}
			get{return _xinzhengyewuzhuren;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string BeiZhu
		{
			set{ _beizhu=value;}
			get{return _beizhu;}
		}
		/// <summary>
		/// CID is a string, unlike the int PlannedTargetID, and is stored as given, with no
		/// trimming or length check.
		/// </summary>
		public string CID
		{
			set{ _cid=value;}
			get{return _cid;}
		}
		#endregion Model

	}
}
