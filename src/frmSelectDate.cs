/*
 * Modal dialog that asks for a start date and a day count from 1 to 366, with 3 as the default. OK
 * and Cancel set DialogResult directly, and Enter and Escape map to them. Callers read Day and
 * MaxDay afterwards.
 */
using System;
using System.Windows.Forms;

namespace DiectMaketing
{
    /// <summary>
    /// 选择生日查询的起始日期与天数
    /// </summary>
    public class frmSelectDate : baseForm
    {
        private Label label1;
        private Label label2;
        private DateTimePicker dtpDay;
        private NumericUpDown nudMaxDay;
        private DiectMaketing.Skin.ButtonEx btnOK;
        private DiectMaketing.Skin.ButtonEx btnCancel;

        public DateTime Day
        {
            get { return dtpDay.Value; }
        }

        public int MaxDay
        {
            get { return (int)nudMaxDay.Value; }
        }

        public frmSelectDate()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.dtpDay = new DateTimePicker();
            this.nudMaxDay = new NumericUpDown();
            this.btnOK = new DiectMaketing.Skin.ButtonEx();
            this.btnCancel = new DiectMaketing.Skin.ButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxDay)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Text = "起始日期：";
            // 
            // dtpDay
            // 
            this.dtpDay.CustomFormat = "yyyy-MM-dd";
            this.dtpDay.Format = DateTimePickerFormat.Custom;
            this.dtpDay.Location = new System.Drawing.Point(90, 19);
            this.dtpDay.Name = "dtpDay";
            this.dtpDay.Size = new System.Drawing.Size(130, 21);
            this.dtpDay.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 55);
            this.label2.Text = "天数：";
            // 
            // nudMaxDay
            // 
            this.nudMaxDay.Location = new System.Drawing.Point(90, 51);
            this.nudMaxDay.Maximum = 366;
            this.nudMaxDay.Minimum = 1;
            this.nudMaxDay.Name = "nudMaxDay";
            this.nudMaxDay.Size = new System.Drawing.Size(130, 21);
            this.nudMaxDay.TabIndex = 1;
            this.nudMaxDay.Value = 3;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(45, 90);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(135, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            // 
            // frmSelectDate
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(128, 208, 255);
            this.ClientSize = new System.Drawing.Size(250, 130);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpDay);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudMaxDay);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectDate";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "生日查询";
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxDay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
