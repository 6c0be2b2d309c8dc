/*
 * Serializable holder pairing a course id with a date and a path string. The properties store and
 * return values unchanged.
 */
using System;
namespace DiectMaketing.Model
{
	/// <summary>
	/// 实体类Course 。(课程进度)
	/// </summary>
	[Serializable]
	public class Course
	{
		public Course()
		{}
		#region Model
		private int _courseid;
		private DateTime _cdata;
		/// <summary>
		/// Kept as plain text, and nothing here checks that the path exists.
		/// </summary>
		private string _cpath;
		public int CourseID
		{
			set{ _courseid=value;}
			get{return _courseid;}
		}
		public DateTime CData
		{
			set{ _cdata=value;}
			get{return _cdata;}
		}
		public string CPath
		{
			set{ _cpath=value;}
			get{return _cpath;}
		}
		#endregion Model

	}
}
