/*
 * Centred dialog that hosts a UCTreeAlert control filling its 520x460 client area. It keeps the
 * default sizable border, with only the minimize and maximize boxes turned off.
 */
using System.Windows.Forms;

namespace DiectMaketing
{
    /// <summary>
    /// 提示精灵
    /// </summary>
    public class frmTreeAlert : baseForm
    {
        private System.ComponentModel.IContainer components;
        private DiectMaketing.UserControls.UCTreeAlert ucTreeAlert1;

        public frmTreeAlert()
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
            this.ucTreeAlert1 = new DiectMaketing.UserControls.UCTreeAlert();
            this.SuspendLayout();
            // 
            // ucTreeAlert1
            // 
            this.ucTreeAlert1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTreeAlert1.Name = "ucTreeAlert1";
            this.ucTreeAlert1.TabIndex = 0;
            // 
            // frmTreeAlert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 460);
            this.Controls.Add(this.ucTreeAlert1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTreeAlert";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "提示精灵";
            this.ResumeLayout(false);
        }
    }
}
