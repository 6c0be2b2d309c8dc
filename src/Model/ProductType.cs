/*
 * Serializable entity that holds one product type: its ID, the ID of the brand it belongs to, a
 * name and an integer proportion. Each property is a bare get/set wrapper over its private field,
 * with no validation, so nulls, zeros and negative values are stored as given.
 */
using System;
namespace DiectMaketing.Model
{
    /// <summary>
    /// 实体类ProductType 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class ProductType
    {
        public ProductType()
        {}
        #region Model
        private int _typeid;
        /// <summary>
        /// Only the brand's integer ID is kept, not a brand object.
        /// </summary>
        private int _brandid;
        private string _typename;
        private int _proportionofnet;
        /// <summary>
        /// 类型ID
        /// </summary>
        public int TypeID
        {
            set{ _typeid=value;}
            get{return _typeid;}
        }
        /// <summary>
        /// 品牌ID
        /// </summary>
        public int BrandID
        {
            set{ _brandid=value;}
            get{return _brandid;}
        }
        /// <summary>
        /// 类型名
        /// </summary>
        public string TypeName
        {
            set{ _typename=value;}
            get{return _typename;}
        }
        /// <summary>
        /// 净水比例
        /// </summary>
        public int ProportionOfNet
        {
            set{ _proportionofnet=value;}
            get{return _proportionofnet;}
        }
        #endregion Model

    }
}
