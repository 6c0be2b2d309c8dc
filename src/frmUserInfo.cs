/*
 * Fixed dialog, centred on its owner, that shows a client record through a UCInfo control filling
 * the form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DiectMaketing.Model;

namespace DiectMaketing
{
    public class frmUserInfo : baseForm
    {
        private System.ComponentModel.IContainer components;
        private DiectMaketing.UserControls.UCInfo ucInfo1;

        /// <summary>
        /// Model passes straight through to the UCInfo control, so reading or setting it acts on
        /// that control's data. It is hidden from the designer and its serialization, so
        /// InitializeComponent never gets a Model value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DiectMaketing.Model.ClientInfo Model
        {
            get { return this.ucInfo1.Model; }
            set { this.ucInfo1.Model = value; }
        }
        //构造函数
        public frmUserInfo()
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
            this.ucInfo1 = new DiectMaketing.UserControls.UCInfo();
            this.SuspendLayout();
            // 
            // ucInfo1
            // 
            this.ucInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInfo1.Location = new System.Drawing.Point(0, 0);
            this.ucInfo1.Name = "ucInfo1";
            this.ucInfo1.Size = new System.Drawing.Size(510, 657);
            this.ucInfo1.TabIndex = 0;
            // 
            // frmUserInfo
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 657);
            this.Controls.Add(this.ucInfo1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUserInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "客户信息";
            this.ResumeLayout(false);
        }
    }
}
