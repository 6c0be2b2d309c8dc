/*
 * Serializable entity with an integer ids key, two strings strtext and names, and an integer Mark;
 * each property only stores and returns its backing field, with no checks.
 */
using System;
namespace DiectMaketing.Model
{
	/// <summary>
	/// 实体类helpword 。(帮助链接)
	/// </summary>
	[Serializable]
	public class helpword
	{
		public helpword()
		{}
		#region Model
		private int _ids;
		private string _strtext;
		private string _names;
		private int _mark;
		public int ids
		{
			set{ _ids=value;}
			get{return _ids;}
		}
		public string strtext
		{
			set{ _strtext=value;}
			get{return _strtext;}
		}
		public string names
		{
			set{ _names=value;}
			get{return _names;}
		}
		public int Mark
		{
			set{ _mark=value;}
			get{return _mark;}
		}
		#endregion Model

	}
}
