/*
 * Dialog for editing one text value kept in the Tmp1007 row with TmpId 4. OnLoad reads that row
 * through BLL.Tmp1007 and shows it, and Save writes a new Tmp1007 with the same key back through
 * MainHandle.UpdateTemp.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DiectMaketing.PL
{
    /// <summary>
    /// 修改滚屏公告（临时描述第 4 行）
    /// </summary>
    public class frmADDScroll : baseForm
    {
        private System.ComponentModel.IContainer components;
        private TextBox tbValue;
        private DiectMaketing.Skin.ButtonEx btnSave;
        private DiectMaketing.Skin.ButtonEx btnCancel;

        public frmADDScroll()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // GetModelList takes a filter string; if no row matches, the list is empty and the
            // text box stays blank.
            List<Model.Tmp1007> list = new BLL.Tmp1007().GetModelList("TmpId=4");
            if (list.Count > 0)
            {
                tbValue.Text = list[0].TmpValue;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Model.Tmp1007 model = new Model.Tmp1007();
            // Key 4 matches the filter used in OnLoad, so the save targets the same row that was
            // loaded.
            model.TmpId = 4;
            model.TmpValue = tbValue.Text;
            MainHandle.UpdateTemp(model);
            // On a form shown with ShowDialog this closes it with OK; Cancel only calls Close,
            // which leaves a modal caller with DialogResult.Cancel.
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
            this.tbValue = new System.Windows.Forms.TextBox();
            this.btnSave = new DiectMaketing.Skin.ButtonEx();
            this.btnCancel = new DiectMaketing.Skin.ButtonEx();
            this.SuspendLayout();
            // 
            // tbValue
            // 
            this.tbValue.Location = new System.Drawing.Point(12, 12);
            this.tbValue.Multiline = true;
            this.tbValue.Name = "tbValue";
            this.tbValue.Size = new System.Drawing.Size(356, 90);
            this.tbValue.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(95, 114);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(200, 114);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmADDScroll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(128, 208, 255);
            this.ClientSize = new System.Drawing.Size(380, 150);
            this.Controls.Add(this.tbValue);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmADDScroll";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修改滚屏公告";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
