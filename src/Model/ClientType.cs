/*
 * Serializable holder for a client category: an int id, a name, and a colour kept as a string. The
 * properties store and return values unchanged.
 */
using System;
namespace DiectMaketing.Model
{
	/// <summary>
	/// 实体类ClientType 。(客户类别)
	/// </summary>
	[Serializable]
	public class ClientType
	{
		public ClientType()
		{}
		#region Model
		private int _clienttypeid;
		private string _clienttypename;
		/// <summary>
		/// The colour stays a string, and no format is parsed or checked here.
		/// </summary>
		private string _typecolor;
		public int ClientTypeID
		{
			set{ _clienttypeid=value;}
			get{return _clienttypeid;}
		}
		public string ClientTypeName
		{
			set{ _clienttypename=value;}
			get{return _clienttypename;}
		}
		public string TypeColor
		{
			set{ _typecolor=value;}
			get{return _typecolor;}
		}
		#endregion Model

	}
}
