/*
 * Fixed-size dialog, centred on its owner, that hosts one UCPlannedTarget control filling the
 * client area. Besides designer setup, its only logic is disposing its component container.
 */
using System.Windows.Forms;

namespace DiectMaketing
{
    /// <summary>
    /// 计划指标：本月目标与跟进人员
    /// </summary>
    public class frmPlannedTarget : baseForm
    {
        private System.ComponentModel.IContainer components;
        private DiectMaketing.UserControls.UCPlannedTarget ucPlannedTarget1;

        public frmPlannedTarget()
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
            this.ucPlannedTarget1 = new DiectMaketing.UserControls.UCPlannedTarget();
            this.SuspendLayout();
            // 
            // ucPlannedTarget1
            // 
            this.ucPlannedTarget1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPlannedTarget1.Name = "ucPlannedTarget1";
            this.ucPlannedTarget1.TabIndex = 0;
            // 
            // frmPlannedTarget
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 366);
            this.Controls.Add(this.ucPlannedTarget1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPlannedTarget";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "计划指标";
            this.ResumeLayout(false);
        }
    }
}
