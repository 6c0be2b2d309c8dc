/*
 * Fixed-size dialog, centred on its owner, whose content is a single UCProductInfo control filling
 * its 496x234 client area.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DiectMaketing
{
    /// <summary>
    /// The main form's product-entry command shows this modally and disposes it on close.
    /// </summary>
    public class frmProductInfo : baseForm
    {
        private System.ComponentModel.IContainer components;
        private DiectMaketing.UserControls.UCProductInfo ucProductInfo1;

        //构造函数
        public frmProductInfo()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ucProductInfo1 = new DiectMaketing.UserControls.UCProductInfo();
            this.SuspendLayout();
            // 
            // ucProductInfo1
            // 
            this.ucProductInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucProductInfo1.Name = "ucProductInfo1";
            this.ucProductInfo1.TabIndex = 0;
            // 
            // frmProductInfo
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 234);
            this.Controls.Add(this.ucProductInfo1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProductInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "产品信息";
            this.ResumeLayout(false);
        }
    }
}
