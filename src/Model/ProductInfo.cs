/*
 * Serializable holder for one product record: ids, a name, image bytes, a specification, and
 * numbers for price, shelf life, points and count, plus a date and remark. The properties store
 * and return values unchanged.
 */
using System;
namespace DiectMaketing.Model
{
	/// <summary>
	/// 实体类ProductInfo 。(产品信息)
	/// </summary>
	[Serializable]
	public class ProductInfo
	{
		public ProductInfo()
		{}
		#region Model
		private int _productid;
		private int _pid;
		private int _typekeyinid;
		private string _productname;
		/// <summary>
		/// Despite its name, this field holds raw bytes, not a path string.
		/// </summary>
		private byte[] _productimagepath;
		private string _specification;
		/// <summary>
		/// Pricing and Points are float, so a value such as 0.1 is stored as the nearest binary
		/// fraction.
		/// </summary>
		private float _pricing;
		/// <summary>
		/// Shelf life is a bare int, and no unit is attached here.
		/// </summary>
		private int _shelflife;
		private float _points;
		private int _count;
		private DateTime _productiondate;
		private string _remark;
		public int ProductID
		{
			set{ _productid=value;}
			get{return _productid;}
		}
		public int PID
		{
			set{ _pid=value;}
			get{return _pid;}
		}
		public int TypeKeyinID
		{
			set{ _typekeyinid=value;}
			get{return _typekeyinid;}
		}
		public string ProductName
		{
			set{ _productname=value;}
			get{return _productname;}
		}
		/// <summary>
		/// Hands out and accepts the array by reference, with no copy.
		/// </summary>
		public byte[] ProductImagePath
		{
			set{ _productimagepath=value;}
			get{return _productimagepath;}
		}
		public string Specification
		{
			set{ _specification=value;}
			get{return _specification;}
		}
		public float Pricing
		{
			set{ _pricing=value;}
			get{return _pricing;}
		}
		public int Shelflife
		{
			set{ _shelflife=value;}
			get{return _shelflife;}
		}
		public float Points
		{
			set{ _points=value;}
			get{return _points;}
		}
		public int Count
		{
			set{ _count=value;}
			get{return _count;}
		}
		public DateTime ProductionDate
		{
			set{ _productiondate=value;}
			get{return _productiondate;}
		}
		public string Remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		#endregion Model

	}
}
