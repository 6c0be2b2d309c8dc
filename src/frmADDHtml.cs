/*
 * Dialog for adding or editing a saved web page (Wzscj). With Model null, Save creates a new
 * entity and passes it to MainHandle.AddWzsc; with Model set, OnLoad shows its fields and Save
 * writes the text boxes back into that same object before calling MainHandle.UpdateWysc.
 */
using System;
using System.Windows.Forms;

namespace DiectMaketing
{
    /// <summary>
    /// 添加或修改网站收藏，Model 为 null 时添加
    /// </summary>
    public class frmADDHtml : baseForm
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox tbUrlName;
        private TextBox tbUrl;
        private TextBox tbRemark;
        private DiectMaketing.Skin.ButtonEx btnSave;
        private DiectMaketing.Skin.ButtonEx btnCancel;
        private DiectMaketing.Model.Wzscj _model;

        /// <summary>
        /// Set before the form is shown, because OnLoad reads it only once; after an add it holds
        /// the newly created entity.
        /// </summary>
        public DiectMaketing.Model.Wzscj Model
        {
            get { return _model; }
            set { _model = value; }
        }

        public frmADDHtml()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_model != null)
            {
                tbUrlName.Text = _model.UrlName;
                tbUrl.Text = _model.Url;
                tbRemark.Text = _model.Remark;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The mode is decided before _model is replaced, so a newly created entity still goes
            // to the add call.
            bool add = _model == null;
            if (add)
            {
                _model = new DiectMaketing.Model.Wzscj();
            }
            // In edit mode these assignments change the caller's own object, so it holds the new
            // text even before the MainHandle call.
            _model.UrlName = tbUrlName.Text;
            _model.Url = tbUrl.Text;
            _model.Remark = tbRemark.Text;
            if (add)
            {
                MainHandle.AddWzsc(_model);
            }
            else
            {
                MainHandle.UpdateWysc(_model);
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbUrlName = new System.Windows.Forms.TextBox();
            this.tbUrl = new System.Windows.Forms.TextBox();
            this.tbRemark = new System.Windows.Forms.TextBox();
            this.btnSave = new DiectMaketing.Skin.ButtonEx();
            this.btnCancel = new DiectMaketing.Skin.ButtonEx();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Text = "网站名称：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 52);
            this.label2.Name = "label2";
            this.label2.Text = "网址URL：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 84);
            this.label3.Name = "label3";
            this.label3.Text = "备    注：";
            // 
            // tbUrlName
            // 
            this.tbUrlName.Location = new System.Drawing.Point(95, 16);
            this.tbUrlName.Name = "tbUrlName";
            this.tbUrlName.Size = new System.Drawing.Size(260, 21);
            this.tbUrlName.TabIndex = 0;
            // 
            // tbUrl
            // 
            this.tbUrl.Location = new System.Drawing.Point(95, 48);
            this.tbUrl.Name = "tbUrl";
            this.tbUrl.Size = new System.Drawing.Size(260, 21);
            this.tbUrl.TabIndex = 1;
            // 
            // tbRemark
            // 
            this.tbRemark.Location = new System.Drawing.Point(95, 80);
            this.tbRemark.Multiline = true;
            this.tbRemark.Name = "tbRemark";
            this.tbRemark.Size = new System.Drawing.Size(260, 60);
            this.tbRemark.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(95, 154);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(200, 154);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmADDHtml
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(128, 208, 255);
            this.ClientSize = new System.Drawing.Size(380, 195);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbUrlName);
            this.Controls.Add(this.tbUrl);
            this.Controls.Add(this.tbRemark);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmADDHtml";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加网站收藏";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
