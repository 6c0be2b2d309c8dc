/*
 * Serializable holder for one sales entry: ids, a ticket number, a date, discount, count, prices,
 * amounts, status and description. Every property stores and returns its value unchanged. None of
 * the money fields is derived from the others inside this class.
 */
using System;
namespace DiectMaketing.Model
{
	/// <summary>
	/// 实体类Sales 。(销售单)
	/// </summary>
	[Serializable]
	public class Sales
	{
		public Sales()
		{}
		#region Model
		private int _salesid;
		private int _productid;
		private int _clientid;
		private string _ticketnumber;
		private DateTime _sdate;
		/// <summary>
		/// Discount is a float with no range check, so both the meaning of its scale and its bounds
		/// are left to callers.
		/// </summary>
		private float _discount;
		private int _sellcount;
		private float _sellingprice;
		private float _proportionofnet;
		/// <summary>
		/// NetAmount, FactAmount, Paid and Arrears are all stored values. Setting one never updates
		/// another.
		/// </summary>
		private float _netamount;
		private float _factamount;
		private float _paid;
		/// <summary>
		/// Arrears is not calculated as FactAmount minus Paid. Callers must keep it consistent
		/// themselves: with FactAmount 100 and Paid 60, Arrears stays whatever was last assigned.
		/// </summary>
		private float _arrears;
		/// <summary>
		/// Status is free text, and no set of allowed values is enforced here.
		/// </summary>
		private string _status;
		private string _descriptionfield;
		public int SalesID
		{
			set{ _salesid=value;}
			get{return _salesid;}
		}
		public int ProductID
		{
			set{ _productid=value;}
			get{return _productid;}
		}
		public int ClientID
		{
			set{ _clientid=value;}
			get{return _clientid;}
		}
		public string TicketNumber
		{
			set{ _ticketnumber=value;}
			get{return _ticketnumber;}
		}
		public DateTime SDate
		{
			set{ _sdate=value;}
			get{return _sdate;}
		}
		public float Discount
		{
			set{ _discount=value;}
			get{return _discount;}
		}
		public int SellCount
		{
			set{ _sellcount=value;}
			get{return _sellcount;}
		}
		public float SellingPrice
		{
			set{ _sellingprice=value;}
			get{return _sellingprice;}
		}
		public float ProportionOfNet
		{
			set{ _proportionofnet=value;}
			get{return _proportionofnet;}
		}
		public float NetAmount
		{
			set{ _netamount=value;}
			get{return _netamount;}
		}
		public float FactAmount
		{
			set{ _factamount=value;}
			get{return _factamount;}
		}
		public float Paid
		{
			set{ _paid=value;}
			get{return _paid;}
		}
		public float Arrears
		{
			set{ _arrears=value;}
			get{return _arrears;}
		}
		public string Status
		{
			set{ _status=value;}
			get{return _status;}
		}
		public string DescriptionField
		{
			set{ _descriptionfield=value;}
			get{return _descriptionfield;}
		}
		#endregion Model

	}
}
