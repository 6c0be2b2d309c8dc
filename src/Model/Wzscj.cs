/*
 * Serializable entity for one saved web page: an integer WID key plus display name, URL and
 * remark, which frmADDHtml fills from its text boxes and hands to MainHandle.
 */
using System;
namespace DiectMaketing.Model
{
	/// <summary>
	/// 实体类Wzscj 。(网页收藏)
	/// </summary>
	[Serializable]
	public class Wzscj
	{
		public Wzscj()
		{}
		#region Model
		private int _wid;
		private string _urlname;
		private string _url;
		private string _remark;
		public int WID
		{
			set{ _wid=value;}
			get{return _wid;}
		}
		public string UrlName
		{
			set{ _urlname=value;}
			get{return _urlname;}
		}
		public string Url
		{
			set{ _url=value;}
			get{return _url;}
		}
		public string Remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		#endregion Model

	}
}
