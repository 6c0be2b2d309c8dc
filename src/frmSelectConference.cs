/*
 * Small fixed dialog, centred on its owner, that hosts a UCSelectConference control filling its
 * 301x90 client area. Apart from designer setup, it only disposes its component container.
 */
using System.Windows.Forms;

namespace DiectMaketing
{
    /// <summary>
    /// 会议记录查询
    /// </summary>
    public class frmSelectConference : baseForm
    {
        private System.ComponentModel.IContainer components;
        private DiectMaketing.UserControls.UCSelectConference ucSelectConference1;

        public frmSelectConference()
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
            this.ucSelectConference1 = new DiectMaketing.UserControls.UCSelectConference();
            this.SuspendLayout();
            // 
            // ucSelectConference1
            // 
            this.ucSelectConference1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSelectConference1.Name = "ucSelectConference1";
            this.ucSelectConference1.TabIndex = 0;
            // 
            // frmSelectConference
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(301, 90);
            this.Controls.Add(this.ucSelectConference1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectConference";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "会议记录查询";
            this.ResumeLayout(false);
        }
    }
}
