/*
 * Dialog for adding or editing a GenJin follow-up. OnLoad lists the clients, then copies an
 * existing Model into the controls or applies _date to the date pickers, and selects a client by
 * id. OK builds a fresh GenJin and passes it in a one-item list to MainHandle.AddGenJin or
 * UpdateGenJin; the dialog closes with OK only if that list still holds it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DiectMaketing.Model;

namespace DiectMaketing
{
    /// <summary>
    /// 添加/修改跟进
    /// </summary>
    public class frmGenJin : baseForm
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private ComboBox cbClient;
        private DateTimePicker dtpLDate;
        private DateTimePicker dtpGenJinTime;
        private TextBox txtYuanYin;
        private TextBox txtCount;
        private ComboBox cbMarking;
        private CheckBox chkIsNext;
        private DateTimePicker dtpNextTime;
        private TextBox txtRemark;
        private DiectMaketing.Skin.ButtonEx btnOK;
        private DiectMaketing.Skin.ButtonEx btnCancel;

        /// <summary>
        /// 新跟进的默认日期
        /// </summary>
        public DateTime _date;

        /// <summary>
        /// 新跟进的默认客户
        /// </summary>
        public int ClientId { get; set; }

        /// <summary>
        /// 要修改的跟进，保存成功后为保存的跟进
        /// </summary>
        public GenJin Model { get; set; }

        public frmGenJin()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The shared dictionary is locked while it is read; cbClient shows each entry by its
            // ClientName.
            lock (MainHandle.ClientInfos)
            {
                foreach (ClientInfo c in MainHandle.ClientInfos.Values)
                {
                    cbClient.Items.Add(c);
                }
            }
            // Model.CID overrides ClientId when editing, so ClientId only picks the client for a
            // new record.
            int cid = ClientId;
            if (Model != null)
            {
                cid = Model.CID;
                dtpLDate.Value = Model.LDate;
                dtpGenJinTime.Value = Model.GenJinDataTime;
                txtYuanYin.Text = Model.GenJinYuanYin;
                txtCount.Text = Model.GCount.ToString();
                cbMarking.Text = Model.Marking;
                chkIsNext.Checked = Model.IsNext;
                dtpNextTime.Value = Model.NextDataTime;
                txtRemark.Text = Model.Remark;
            }
            else if (_date > dtpGenJinTime.MinDate)
            {
                // A _date left at its default DateTime.MinValue is below the picker's MinDate, so
                // the pickers keep their current date; any later _date sets all three.
                dtpLDate.Value = dtpGenJinTime.Value = dtpNextTime.Value = _date;
            }
            // If no client has id cid, nothing is selected and OK then asks for a client; if ids
            // repeat, the last match wins.
            foreach (ClientInfo c in cbClient.Items)
            {
                if (c.ClientID == cid)
                {
                    cbClient.SelectedItem = c;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ClientInfo client = cbClient.SelectedItem as ClientInfo;
            if (client == null)
            {
                MsgBox.Show("请选择跟进客户", "提示");
                return;
            }
            // A new object is built even when editing, carrying over only InFoID, so fields of
            // Model that this form does not show are not copied.
            GenJin m = new GenJin();
            if (Model != null)
            {
                m.InFoID = Model.InFoID;
            }
            m.CID = client.ClientID;
            m.LDate = dtpLDate.Value;
            m.GenJinDataTime = dtpGenJinTime.Value;
            m.GenJinYuanYin = txtYuanYin.Text;
            int count;
            // Text that is not a whole number leaves count at 0, so "abc" saves GCount 0 without a
            // warning.
            int.TryParse(txtCount.Text, out count);
            m.GCount = count;
            m.Marking = cbMarking.Text;
            m.IsNext = chkIsNext.Checked;
            // NextDataTime is saved from the picker whether or not chkIsNext is checked.
            m.NextDataTime = dtpNextTime.Value;
            m.Remark = txtRemark.Text;
            // MainHandle 去掉未保存的记录(同一客户已有未成功的跟进时拒绝添加并提示)
            List<GenJin> list = new List<GenJin> { m };
            if (Model == null)
            {
                MainHandle.AddGenJin(list);
            }
            else
            {
                MainHandle.UpdateGenJin(list);
            }
            // An emptied list means the save was refused; the dialog stays open and Model keeps
            // its old value.
            if (list.Count > 0)
            {
                // On success Model points to the new object, not the one passed in, so callers
                // must read it back from the form.
                Model = m;
                this.DialogResult = DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.cbClient = new ComboBox();
            this.dtpLDate = new DateTimePicker();
            this.dtpGenJinTime = new DateTimePicker();
            this.txtYuanYin = new TextBox();
            this.txtCount = new TextBox();
            this.cbMarking = new ComboBox();
            this.chkIsNext = new CheckBox();
            this.dtpNextTime = new DateTimePicker();
            this.txtRemark = new TextBox();
            this.btnOK = new DiectMaketing.Skin.ButtonEx();
            this.btnCancel = new DiectMaketing.Skin.ButtonEx();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "跟进客户：";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Text = "登记日期：";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 71);
            this.label3.Text = "跟进时间：";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 99);
            this.label4.Text = "跟进原因：";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 127);
            this.label5.Text = "预计跟进次数：";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 155);
            this.label6.Text = "跟进标识：";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 183);
            this.label7.Text = "下次跟进：";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 211);
            this.label8.Text = "心得总结：";
            this.cbClient.DisplayMember = "ClientName";
            this.cbClient.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbClient.Location = new System.Drawing.Point(100, 12);
            this.cbClient.Name = "cbClient";
            this.cbClient.Size = new System.Drawing.Size(200, 20);
            this.dtpLDate.Location = new System.Drawing.Point(100, 40);
            this.dtpLDate.Name = "dtpLDate";
            this.dtpLDate.Size = new System.Drawing.Size(200, 21);
            this.dtpGenJinTime.Location = new System.Drawing.Point(100, 68);
            this.dtpGenJinTime.Name = "dtpGenJinTime";
            this.dtpGenJinTime.Size = new System.Drawing.Size(200, 21);
            this.txtYuanYin.Location = new System.Drawing.Point(100, 96);
            this.txtYuanYin.Name = "txtYuanYin";
            this.txtYuanYin.Size = new System.Drawing.Size(200, 21);
            this.txtCount.Location = new System.Drawing.Point(100, 124);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(200, 21);
            this.txtCount.Text = "0";
            this.cbMarking.Items.AddRange(new object[] { "跟进中", "成功" });
            this.cbMarking.Location = new System.Drawing.Point(100, 152);
            this.cbMarking.Name = "cbMarking";
            this.cbMarking.Size = new System.Drawing.Size(200, 20);
            this.cbMarking.Text = "跟进中";
            this.chkIsNext.AutoSize = true;
            this.chkIsNext.Location = new System.Drawing.Point(100, 182);
            this.chkIsNext.Name = "chkIsNext";
            this.chkIsNext.Size = new System.Drawing.Size(15, 14);
            this.dtpNextTime.Location = new System.Drawing.Point(120, 180);
            this.dtpNextTime.Name = "dtpNextTime";
            this.dtpNextTime.Size = new System.Drawing.Size(180, 21);
            this.txtRemark.Location = new System.Drawing.Point(100, 208);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(200, 80);
            this.btnOK.Location = new System.Drawing.Point(140, 300);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(225, 300);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(128, 208, 255);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(316, 335);
            this.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this.label4, this.label5, this.label6,
                this.label7, this.label8, this.cbClient, this.dtpLDate, this.dtpGenJinTime, this.txtYuanYin, this.txtCount,
                this.cbMarking, this.chkIsNext, this.dtpNextTime, this.txtRemark, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGenJin";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "添加跟进人员";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
