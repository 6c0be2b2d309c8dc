/*
 * Serializable holder for one daily reminder: dates, week and day intervals, event text, priority
 * and a completion flag. The properties store and return values unchanged and calculate nothing.
 * NextPrompting is not derived from the intervals here.
 */
using System;
namespace DiectMaketing.Model
{
	/// <summary>
	/// 实体类DayPrompting 。(日提示)
	/// </summary>
	[Serializable]
	public class DayPrompting
	{
		public DayPrompting()
		{}
		#region Model
		private int _daypromptingid;
		private DateTime _datetime;
		private string _weekprompting;
		/// <summary>
		/// Interval values are unchecked ints that default to 0. Negative values are accepted.
		/// </summary>
		private int _weekinterval;
		private int _dayinterval;
		private DateTime _nextprompting;
		private DateTime _loseefficacyprompting;
		private string _eventprompting;
		private string _priority;
		/// <summary>
		/// A bool defaulting to false, so a newly created reminder reads as not completed.
		/// </summary>
		private bool _isaccomplish;
		public int DayPromptingID
		{
			set{ _daypromptingid=value;}
			get{return _daypromptingid;}
		}
		/// <summary>
		/// The property shares its name with its type, which C# allows. Where a type is expected,
		/// DateTime still refers to System.DateTime.
		/// </summary>
		public DateTime DateTime
		{
			set{ _datetime=value;}
			get{return _datetime;}
		}
		public string WeekPrompting
		{
			set{ _weekprompting=value;}
			get{return _weekprompting;}
		}
		public int WeekInterval
		{
			set{ _weekinterval=value;}
			get{return _weekinterval;}
		}
		public int DayInterval
		{
			set{ _dayinterval=value;}
			get{return _dayinterval;}
		}
		public DateTime NextPrompting
		{
			set{ _nextprompting=value;}
			get{return _nextprompting;}
		}
		public DateTime LoseEfficacyPrompting
		{
			set{ _loseefficacyprompting=value;}
			get{return _loseefficacyprompting;}
		}
		public string EventPrompting
		{
			set{ _eventprompting=value;}
			get{return _eventprompting;}
		}
		public string Priority
		{
			set{ _priority=value;}
			get{return _priority;}
		}
		public bool IsAccomplish
		{
			set{ _isaccomplish=value;}
			get{return _isaccomplish;}
		}
		#endregion Model

	}
}
