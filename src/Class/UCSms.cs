/*
 * A user control for composing a text message from a list of recipient numbers, a message body and
 * a send time. Callers fill it through AddPhone, which skips numbers already listed. The send
 * button first verifies the logged-in account with a CheckUser query built from MainHandle's user
 * name, encrypted password and DefAllId. It shows a message box when the query cannot run or the
 * account check fails.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DiectMaketing.Class
{
    /// <summary>
    /// 短信编辑：接收号码、短信内容与发送时间；发送前向帐号服务器验证账号(Parameter.CheckUser)
    /// </summary>
    public class UCSms : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox lbPhones;
        private System.Windows.Forms.TextBox tbContent;
        private System.Windows.Forms.DateTimePicker dtpTime;
        private DiectMaketing.Skin.ButtonEx btnSend;
        private DiectMaketing.Skin.ButtonEx btnClear;

        public UCSms()
        {
            InitializeComponent();
        }

        public void AddPhone(List<string> phones)
        {
            foreach (string phone in phones)
            {
                // ListBox.Items.Contains compares with Equals, so a number already listed is not
                // added twice. Duplicates inside phones itself are dropped the same way.
                if (!lbPhones.Items.Contains(phone))
                {
                    lbPhones.Items.Add(phone);
                }
            }
        }

        /// <summary>
        /// Adds the numbers first and then overwrites the body and send time. Earlier numbers are
        /// kept, but earlier text and time are replaced.
        /// </summary>
        public void AddPhone(List<string> phones, string value, DateTime datetime)
        {
            AddPhone(phones);
            tbContent.Text = value;
            dtpTime.Value = datetime;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            Parameter.CheckUser check = new Parameter.CheckUser();
            check.UserName = MainHandle.UserName;
            // A null password is turned into an empty string before DESEncrypt.Encrypt, so the
            // call receives a string either way.
            check.UserPwd = DBUtility.DESEncrypt.Encrypt(MainHandle.UserPwd ?? string.Empty);
            check.AllId = MainHandle.DefAllId;
            // False here means the query itself did not complete. That case is reported as a
            // network problem, separate from a rejected account.
            if (!check.ExecuteQuery(Parameter.Connection.SqlConnection))
            {
                MsgBox.Show("发送失败！请检查网络是否正常.", "提示");
            }
            else if (!true.Equals(check.Result))
            {
                // Reached when the query ran but Result is not the boolean true. A null, false or
                // non-bool result all land here.
                MsgBox.Show("发送失败！账号验证未通过.", "提示");
            }
            //验证通过后由厂商的短信服务发送，不在本程序中
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clears the numbers and the text but leaves the chosen send time.
            lbPhones.Items.Clear();
            tbContent.Text = string.Empty;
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
            this.lbPhones = new System.Windows.Forms.ListBox();
            this.tbContent = new System.Windows.Forms.TextBox();
            this.dtpTime = new System.Windows.Forms.DateTimePicker();
            this.btnSend = new DiectMaketing.Skin.ButtonEx();
            this.btnClear = new DiectMaketing.Skin.ButtonEx();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 12);
            this.label1.Name = "label1";
            this.label1.Text = "接收号码：";
            // 
            // lbPhones
            // 
            this.lbPhones.Location = new System.Drawing.Point(24, 32);
            this.lbPhones.Name = "lbPhones";
            this.lbPhones.Size = new System.Drawing.Size(160, 280);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(204, 12);
            this.label2.Name = "label2";
            this.label2.Text = "短信内容：";
            // 
            // tbContent
            // 
            this.tbContent.Location = new System.Drawing.Point(206, 32);
            this.tbContent.Multiline = true;
            this.tbContent.Name = "tbContent";
            this.tbContent.Size = new System.Drawing.Size(360, 200);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(204, 248);
            this.label3.Name = "label3";
            this.label3.Text = "发送时间：";
            // 
            // dtpTime
            // 
            this.dtpTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime.Location = new System.Drawing.Point(270, 244);
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.Size = new System.Drawing.Size(160, 21);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(206, 288);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.Text = "发送";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(298, 288);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.Text = "清空";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // UCSms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.dtpTime);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbContent);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbPhones);
            this.Controls.Add(this.label1);
            this.Name = "UCSms";
            this.Size = new System.Drawing.Size(833, 434);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
