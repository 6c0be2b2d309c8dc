/*
 * Adds a toolbar command that opens the product-entry dialog modally over the main form and
 * disposes it on close. Also adds the purchase list as a tab page.
 */
using System;
using DiectMaketing.UserControls;

namespace DiectMaketing
{
    partial class frmMain
    {
        /// <summary>
        /// 产品录入与进货管理
        /// </summary>
        partial void InitProducts()
        {
            AddCommand("产品录入", (sender, e) =>
            {
                using (frmProductInfo form = new frmProductInfo())
                {
                    form.ShowDialog(this);
                }
            });
            AddPage("进货管理", new UCPurchaseList());
        }
    }
}
