/*
 * Fixed dialog, centred on its owner, whose only content is a UCSelectClien control filling the
 * 368x233 client area.
 */
namespace DiectMaketing
{
    /// <summary>
    /// 客户查询
    /// </summary>
    public class frmSelectClien : baseForm
    {
        private DiectMaketing.UserControls.UCSelectClien ucSelectClien1;

        public frmSelectClien()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ucSelectClien1 = new DiectMaketing.UserControls.UCSelectClien();
            this.SuspendLayout();
            // 
            // ucSelectClien1
            // 
            this.ucSelectClien1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSelectClien1.Name = "ucSelectClien1";
            this.ucSelectClien1.Size = new System.Drawing.Size(368, 233);
            this.ucSelectClien1.TabIndex = 0;
            // 
            // frmSelectClien
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(368, 233);
            this.Controls.Add(this.ucSelectClien1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectClien";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "客户查询";
            this.ResumeLayout(false);
        }
    }
}
