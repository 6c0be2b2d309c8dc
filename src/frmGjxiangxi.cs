/*
 * Fixed-size window that shows one GenJin record by passing its Model property through to the
 * hosted UCGJxiangxi control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DiectMaketing.Model;

namespace DiectMaketing
{
    public class frmGjxiangxi : baseForm
    {
        private System.ComponentModel.IContainer components;
        private DiectMaketing.UserControls.UCGJxiangxi ucgJxiangxi1;

        /// <summary>
        /// Both get and set go straight to the control, so the form keeps no copy of its own.
        /// </summary>
        public DiectMaketing.Model.GenJin Model
        {
            get { return this.ucgJxiangxi1.Model; }
            set { this.ucgJxiangxi1.Model = value; }
        }
        //构造函数
        public frmGjxiangxi()
        {
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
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
        /// Equal minimum and maximum sizes and no minimize or maximize boxes keep the window from
        /// being resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucgJxiangxi1 = new DiectMaketing.UserControls.UCGJxiangxi();
            this.SuspendLayout();
            // 
            // ucgJxiangxi1
            // 
            this.ucgJxiangxi1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.ucgJxiangxi1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucgJxiangxi1.Location = new System.Drawing.Point(3, 24);
            this.ucgJxiangxi1.Model = null;
            this.ucgJxiangxi1.Name = "ucgJxiangxi1";
            this.ucgJxiangxi1.Size = new System.Drawing.Size(370, 415);
            this.ucgJxiangxi1.TabIndex = 0;
            // 
            // frmGjxiangxi
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 447);
            this.Controls.Add(this.ucgJxiangxi1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(376, 447);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(376, 447);
            this.Name = "frmGjxiangxi";
            this.Text = "跟进详细信息";
            this.ResumeLayout(false);
        }
    }
}
