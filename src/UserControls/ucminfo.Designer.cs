namespace DiectMaketing.UserControls
{
    partial class ucminfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbminfo = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lbminfo
            // 
            this.lbminfo.BackColor = System.Drawing.Color.Transparent;
            this.lbminfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbminfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 134);
            this.lbminfo.Location = new System.Drawing.Point(0, 0);
            this.lbminfo.Name = "lbminfo";
            this.lbminfo.Size = new System.Drawing.Size(342, 26);
            this.lbminfo.TabIndex = 0;
            this.lbminfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbminfo.Click += new System.EventHandler(this.lbminfo_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ucminfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lbminfo);
            this.Name = "ucminfo";
            this.Size = new System.Drawing.Size(342, 26);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbminfo;
        private System.Windows.Forms.Timer timer1;
    }
}
