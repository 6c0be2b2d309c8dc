/*
 * Serializable entity holding one integer key and one string value; frmADDScroll reads and writes
 * the row whose TmpId is 4.
 */
using System;
namespace DiectMaketing.Model
{
	/// <summary>
	/// 实体类Tmp1007 。(临时描述)
	/// </summary>
	[Serializable]
	public class Tmp1007
	{
		public Tmp1007()
		{}
		#region Model
		private int _tmpid;
		private string _tmpvalue;
		public int TmpId
		{
			set{ _tmpid=value;}
			get{return _tmpid;}
		}
		public string TmpValue
		{
			set{ _tmpvalue=value;}
			get{return _tmpvalue;}
		}
		#endregion Model

	}
}
