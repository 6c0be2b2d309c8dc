/*
 * Serializable holder for one purchase entry: ids, two dates, a count, a unit price, an actual
 * amount and a remark. The properties store and return values unchanged.
 */
using System;
namespace DiectMaketing.Model
{
	/// <summary>
	/// 实体类Purchase 。(进货单)
	/// </summary>
	[Serializable]
	public class Purchase
	{
		public Purchase()
		{}
		#region Model
		private int _purchaseid;
		private int _productid;
		private DateTime _pdate;
		private int _productcount;
		private float _productprice;
		/// <summary>
		/// FactAmount is stored separately and is not calculated from ProductCount times
		/// ProductPrice. For example, 3 at 10.5 does not set it to 31.5.
		/// </summary>
		private float _factamount;
		private string _remark;
		/// <summary>
		/// Sdate is a second DateTime alongside PDate. Each defaults to DateTime.MinValue.
		/// </summary>
		private DateTime _sdate;
		public int PurchaseID
		{
			set{ _purchaseid=value;}
			get{return _purchaseid;}
		}
		public int ProductID
		{
			set{ _productid=value;}
			get{return _productid;}
		}
		public DateTime PDate
		{
			set{ _pdate=value;}
			get{return _pdate;}
		}
		public int ProductCount
		{
			set{ _productcount=value;}
			get{return _productcount;}
		}
		public float ProductPrice
		{
			set{ _productprice=value;}
			get{return _productprice;}
		}
		public float FactAmount
		{
			set{ _factamount=value;}
			get{return _factamount;}
		}
		public string Remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		public DateTime Sdate
		{
			set{ _sdate=value;}
			get{return _sdate;}
		}
		#endregion Model

	}
}
