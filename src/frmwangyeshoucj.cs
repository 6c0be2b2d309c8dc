/*
 * Shows the favourites control filling a fixed 764 by 300 dialog that cannot be maximized or
 * minimized and opens centred on its parent. Dispose frees the designer container only when one
 * was set.
 */
using System.Windows.Forms;

namespace DiectMaketing
{
    /// <summary>
    /// 网页收藏夹
    /// </summary>
    public class frmwangyeshoucj : baseForm
    {
        private System.ComponentModel.IContainer components;
        private DiectMaketing.UserControls.UCHtmlFavoniten ucHtmlFavoniten1;

        public frmwangyeshoucj()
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
            this.ucHtmlFavoniten1 = new DiectMaketing.UserControls.UCHtmlFavoniten();
            this.SuspendLayout();
            // 
            // ucHtmlFavoniten1
            // 
            this.ucHtmlFavoniten1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucHtmlFavoniten1.Location = new System.Drawing.Point(0, 0);
            this.ucHtmlFavoniten1.Model = null;
            this.ucHtmlFavoniten1.Name = "ucHtmlFavoniten1";
            this.ucHtmlFavoniten1.Size = new System.Drawing.Size(764, 300);
            this.ucHtmlFavoniten1.TabIndex = 0;
            // 
            // frmwangyeshoucj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 300);
            this.Controls.Add(this.ucHtmlFavoniten1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmwangyeshoucj";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "网页收藏夹";
            this.ResumeLayout(false);
        }
    }
}
