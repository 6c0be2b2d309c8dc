/*
 * Serializable holder for one conference record: an int id, one DateTime, and five free-text
 * fields. The properties store and return values unchanged. An unset DataTimes reads as
 * DateTime.MinValue, and unset strings read as null.
 */
using System;
namespace DiectMaketing.Model
{
	/// <summary>
	/// 实体类Conference 。(会议记录)
	/// </summary>
	[Serializable]
	public class Conference
	{
		public Conference()
		{}
		#region Model
		private int _conferenceid;
		private DateTime _datatimes;
		/// <summary>
		/// The five text fields have no length limit or emptiness check in this class.
		/// </summary>
		private string _thingsundone;
		private string _harvest;
		private string _intheroughevent;
		private string _analyzed;
		private string _remedialmeasure;
		public int ConferenceID
		{
			set{ _conferenceid=value;}
			get{return _conferenceid;}
		}
		public DateTime DataTimes
		{
			set{ _datatimes=value;}
			get{return _datatimes;}
		}
		public string ThingsUndone
		{
			set{ _thingsundone=value;}
			get{return _thingsundone;}
		}
		public string Harvest
		{
			set{ _harvest=value;}
			get{return _harvest;}
		}
		public string InTheRoughEvent
		{
			set{ _intheroughevent=value;}
			get{return _intheroughevent;}
		}
		public string Analyzed
		{
			set{ _analyzed=value;}
			get{return _analyzed;}
		}
		public string RemedialMeasure
		{
			set{ _remedialmeasure=value;}
			get{return _remedialmeasure;}
		}
		#endregion Model

	}
}
