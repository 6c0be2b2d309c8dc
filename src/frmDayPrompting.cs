using System.ComponentModel;
using System.Windows.Forms;

namespace DiectMaketing
{
    /// <summary>
    /// 日提示：添加提示，设置 Model 后为修改
    /// </summary>
    public class frmDayPrompting : baseForm
    {
        private System.ComponentModel.IContainer components;
        private DiectMaketing.UserControls.UCDayPrompting ucDayPrompting1;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DiectMaketing.Model.DayPrompting Model
        {
            get { return this.ucDayPrompting1.Model; }
            set { this.ucDayPrompting1.Model = value; }
        }

        public frmDayPrompting()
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
            this.ucDayPrompting1 = new DiectMaketing.UserControls.UCDayPrompting();
            this.SuspendLayout();
            // 
            // ucDayPrompting1
            // 
            this.ucDayPrompting1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDayPrompting1.Name = "ucDayPrompting1";
            this.ucDayPrompting1.TabIndex = 0;
            // 
            // frmDayPrompting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(256, 421);
            this.Controls.Add(this.ucDayPrompting1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDayPrompting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "日提示";
            this.ResumeLayout(false);
        }
    }
}
