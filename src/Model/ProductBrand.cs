/*
 * Serializable holder for a product brand: an int id, a name and a remark. The properties store
 * and return values unchanged.
 */
using System;
namespace DiectMaketing.Model
{
	/// <summary>
	/// 实体类ProductBrand 。(产品品牌)
	/// </summary>
	[Serializable]
	public class ProductBrand
	{
		public ProductBrand()
		{}
		#region Model
		private int _brandid;
		private string _brandname;
		private string _brandremark;
		public int BrandID
		{
			set{ _brandid=value;}
			get{return _brandid;}
		}
		public string BrandName
		{
			set{ _brandname=value;}
			get{return _brandname;}
		}
		public string BrandRemark
		{
			set{ _brandremark=value;}
			get{return _brandremark;}
		}
		#endregion Model

	}
}
