/*
 * Dialog for entering a new purchase or editing an existing one, and for keeping product stock in
 * step. The constructor fills the product list from MainHandle.ProductInfo, so Model must be set
 * after construction for SetValue to find the matching item. Saving builds a fresh Purchase from
 * the inputs. With no Model the purchase is added; otherwise it takes the old PurchaseID and
 * replaces the record. Stock is adjusted through AddCount, and the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DiectMaketing.Model;

namespace DiectMaketing
{
    /// <summary>
    /// 进货单录入与修改(Model 为 null 时添加)
    /// </summary>
    public class frmPurchase : baseForm
    {
        private System.ComponentModel.IContainer components;
        private Purchase _model;
        private ComboBox cbProduct;
        private NumericUpDown nudCount;
        private NumericUpDown nudPrice;
        private NumericUpDown nudAmount;
        private DateTimePicker dtpPDate;
        private DateTimePicker dtpSdate;
        private TextBox txtRemark;
        private DiectMaketing.Skin.ButtonEx btnSave;
        private DiectMaketing.Skin.ButtonEx btnCancel;

        /// <summary>
        /// Setting Model copies its fields into the inputs at once. Null leaves the inputs alone,
        /// which puts the form in add mode.
        /// </summary>
        public Purchase Model
        {
            get { return this._model; }
            set
            {
                this._model = value;
                this.SetValue();
            }
        }

        //构造函数
        public frmPurchase()
        {
            InitializeComponent();
            foreach (KeyValuePair<int, ProductInfo> pair in MainHandle.ProductInfo)
            {
                this.cbProduct.Items.Add(pair.Value);
            }
        }

        private void SetValue()
        {
            if (this._model == null)
            {
                return;
            }
            // Products are matched by ProductID, not by reference. If none matches, the selection
            // is left as it was.
            foreach (ProductInfo info in this.cbProduct.Items)
            {
                if (info.ProductID == this._model.ProductID)
                {
                    this.cbProduct.SelectedItem = info;
                }
            }
            // NumericUpDown throws ArgumentOutOfRangeException for values outside its range, for
            // example a count above 1000000 or below 0.
            this.nudCount.Value = this._model.ProductCount;
            this.nudPrice.Value = (decimal)this._model.ProductPrice;
            this.nudAmount.Value = (decimal)this._model.FactAmount;
            this.dtpPDate.Value = this._model.PDate;
            this.dtpSdate.Value = this._model.Sdate;
            this.txtRemark.Text = this._model.Remark;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ProductInfo product = this.cbProduct.SelectedItem as ProductInfo;
            if (product == null)
            {
                MsgBox.Show("请选择产品", "提示");
                return;
            }
            Purchase model = new Purchase();
            model.ProductID = product.ProductID;
            model.ProductCount = (int)this.nudCount.Value;
            model.ProductPrice = (float)this.nudPrice.Value;
            model.FactAmount = (float)this.nudAmount.Value;
            model.PDate = this.dtpPDate.Value.Date;
            model.Sdate = this.dtpSdate.Value.Date;
            model.Remark = this.txtRemark.Text;
            if (this._model == null)
            {
                MainHandle.AddPurchase(model);
                // A new purchase changes stock only when its PurchaseID is above zero after
                // AddPurchase. For example, buying 20 units raises stock by 20.
                if (model.PurchaseID > 0)
                {
                    AddCount(model.ProductID, model.ProductCount);
                }
            }
            else
            {
                model.PurchaseID = this._model.PurchaseID;
                MainHandle.UpdatePurchase(model);
                //库存去掉原数量,加上新数量
                AddCount(this._model.ProductID, -this._model.ProductCount);
                // Example: if the old record had 10 units and the new one has 15 units of the same
                // product, stock goes down 10 and then up 15, a net gain of 5. If the product
                // changed, each product gets its own side.
                AddCount(model.ProductID, model.ProductCount);
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 进货增加库存(删除进货时 MainHandle 减少库存)
        /// </summary>
        private static void AddCount(int productID, int count)
        {
            if (MainHandle.ProductInfo.ContainsKey(productID))
            {
                ProductInfo pinfo = MainHandle.ProductInfo[productID];
                pinfo.Count += count;
                pinfo.Count = pinfo.Count > 0 ? pinfo.Count : 0;
                MainHandle.UpdateProductInfo(pinfo);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts the label at x=12, 4 pixels lower than the input, and the input at x=80 with size
        /// 180x21. InitializeComponent calls this with rows 27 pixels apart.
        /// </summary>
        private void AddRow(string text, Control control, int top)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(12, top + 4);
            label.Text = text;
            control.Location = new System.Drawing.Point(80, top);
            control.Size = new System.Drawing.Size(180, 21);
            this.Controls.Add(label);
            this.Controls.Add(control);
        }

        private void InitializeComponent()
        {
            this.cbProduct = new ComboBox();
            this.nudCount = new NumericUpDown();
            this.nudPrice = new NumericUpDown();
            this.nudAmount = new NumericUpDown();
            this.dtpPDate = new DateTimePicker();
            this.dtpSdate = new DateTimePicker();
            this.txtRemark = new TextBox();
            this.btnSave = new DiectMaketing.Skin.ButtonEx();
            this.btnCancel = new DiectMaketing.Skin.ButtonEx();
            this.SuspendLayout();
            this.cbProduct.DisplayMember = "ProductName";
            this.cbProduct.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbProduct.Name = "cbProduct";
            this.nudCount.Maximum = 1000000;
            this.nudCount.Name = "nudCount";
            this.nudPrice.DecimalPlaces = 2;
            this.nudPrice.Maximum = 100000000;
            this.nudPrice.Name = "nudPrice";
            this.nudAmount.DecimalPlaces = 2;
            this.nudAmount.Maximum = 100000000;
            this.nudAmount.Name = "nudAmount";
            this.dtpPDate.CustomFormat = "yyyy-MM-dd";
            this.dtpPDate.Format = DateTimePickerFormat.Custom;
            this.dtpPDate.Name = "dtpPDate";
            this.dtpSdate.CustomFormat = "yyyy-MM-dd";
            this.dtpSdate.Format = DateTimePickerFormat.Custom;
            this.dtpSdate.Name = "dtpSdate";
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.AddRow("产品：", this.cbProduct, 12);
            this.AddRow("数量：", this.nudCount, 39);
            this.AddRow("进价：", this.nudPrice, 66);
            this.AddRow("总价：", this.nudAmount, 93);
            this.AddRow("进货日期：", this.dtpPDate, 120);
            this.AddRow("生产日期：", this.dtpSdate, 147);
            this.AddRow("备注：", this.txtRemark, 174);
            this.txtRemark.Size = new System.Drawing.Size(180, 50);
            this.btnSave.Location = new System.Drawing.Point(80, 236);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 26);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new System.Drawing.Point(170, 236);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 26);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmPurchase
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(128, 208, 255);
            this.ClientSize = new System.Drawing.Size(280, 274);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPurchase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "进货信息";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
