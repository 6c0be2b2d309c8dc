/*
 * Dialog that records one follow-up detail (time, the other side's reply, remark) for the
 * follow-up whose id the caller puts in InFoID before showing it. OK wraps the fields in a
 * one-item list and hands it to MainHandle.AddGenJinXiangXi; Cancel closes through CancelButton.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DiectMaketing.Model;

namespace DiectMaketing
{
    /// <summary>
    /// 添加跟进详情
    /// </summary>
    public class frmGenJinXiangXi : baseForm
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private DateTimePicker dtpTime;
        private TextBox txtDaFu;
        private TextBox txtRemark;
        private DiectMaketing.Skin.ButtonEx btnOK;
        private DiectMaketing.Skin.ButtonEx btnCancel;

        /// <summary>
        /// 所属跟进的编号
        /// </summary>
        public int InFoID { get; set; }

        public frmGenJinXiangXi()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            GenJinXiangXi m = new GenJinXiangXi();
            m.InFoID = InFoID;
            m.GenJinDataTime = dtpTime.Value;
            m.DuiFaDaFu = txtDaFu.Text;
            m.Remark = txtRemark.Text;
            List<GenJinXiangXi> list = new List<GenJinXiangXi> { m };
            MainHandle.AddGenJinXiangXi(list);
            // DialogResult becomes OK, which closes the modal dialog, only while the list still
            // holds items after the add call; otherwise the dialog stays open.
            if (list.Count > 0)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.dtpTime = new DateTimePicker();
            this.txtDaFu = new TextBox();
            this.txtRemark = new TextBox();
            this.btnOK = new DiectMaketing.Skin.ButtonEx();
            this.btnCancel = new DiectMaketing.Skin.ButtonEx();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "跟进时间：";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Text = "对方答复：";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 131);
            this.label3.Text = "备注：";
            this.dtpTime.Location = new System.Drawing.Point(90, 12);
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.Size = new System.Drawing.Size(210, 21);
            this.txtDaFu.Location = new System.Drawing.Point(90, 40);
            this.txtDaFu.Multiline = true;
            this.txtDaFu.Name = "txtDaFu";
            this.txtDaFu.Size = new System.Drawing.Size(210, 80);
            this.txtRemark.Location = new System.Drawing.Point(90, 128);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(210, 80);
            this.btnOK.Location = new System.Drawing.Point(140, 220);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(225, 220);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取消";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(128, 208, 255);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(316, 255);
            this.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this.dtpTime, this.txtDaFu,
                this.txtRemark, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGenJinXiangXi";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "添加跟进详情";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
