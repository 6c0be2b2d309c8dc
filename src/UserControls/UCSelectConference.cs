/*
 * A query panel that builds a filter from an optional date and a keyword, starts
 * MainHandle.QueryConference with it on a new thread, then closes the parent form with OK. Cancel
 * closes it with Cancel. The check box enables the date picker and sets _date. GetWhere tests
 * _date to decide whether to add the date clause.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace DiectMaketing.UserControls
{
    public class UCSelectConference : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        internal DiectMaketing.Skin.ButtonEx btnEixt;
        internal DiectMaketing.Skin.ButtonEx btnQueDing;
        private System.Windows.Forms.TextBox tbThingsUndone;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkb;

        /// <summary>
        /// Empty means no date filter; otherwise it holds the picked date as yyyy-MM-dd.
        /// </summary>
        string _date = string.Empty;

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
            this.tbThingsUndone = new System.Windows.Forms.TextBox();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkb = new System.Windows.Forms.CheckBox();
            this.btnEixt = new DiectMaketing.Skin.ButtonEx();
            this.btnQueDing = new DiectMaketing.Skin.ButtonEx();
            this.SuspendLayout();
            // 
            // tbThingsUndone
            // 
            this.tbThingsUndone.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.tbThingsUndone.Location = new System.Drawing.Point(89, 29);
            this.tbThingsUndone.Multiline = true;
            this.tbThingsUndone.Name = "tbThingsUndone";
            this.tbThingsUndone.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbThingsUndone.Size = new System.Drawing.Size(202, 23);
            this.tbThingsUndone.TabIndex = 10;
            // 
            // dtpDate
            // 
            this.dtpDate.CustomFormat = "yyyy-MM-dd";
            this.dtpDate.Enabled = false;
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.dtpDate.Location = new System.Drawing.Point(109, 6);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(182, 21);
            this.dtpDate.TabIndex = 8;
            this.dtpDate.ValueChanged += new System.EventHandler(this.dtpDate_ValueChanged);
            this.dtpDate.Leave += new System.EventHandler(this.dtpDate_Leave);
            this.dtpDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpDate_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "关键字查询：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(42, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "时间：";
            // 
            // checkb
            // 
            this.checkb.AutoSize = true;
            this.checkb.Location = new System.Drawing.Point(89, 9);
            this.checkb.Name = "checkb";
            this.checkb.Size = new System.Drawing.Size(15, 14);
            this.checkb.TabIndex = 22;
            this.checkb.UseVisualStyleBackColor = true;
            this.checkb.CheckedChanged += new System.EventHandler(this.checkb_CheckedChanged);
            // 
            // btnEixt
            // 
            this.btnEixt.Location = new System.Drawing.Point(139, 58);
            this.btnEixt.Name = "btnEixt";
            this.btnEixt.Size = new System.Drawing.Size(75, 26);
            this.btnEixt.TabIndex = 21;
            this.btnEixt.Text = "取消";
            this.btnEixt.UseVisualStyleBackColor = true;
            this.btnEixt.Click += new System.EventHandler(this.btnEixt_Click);
            // 
            // btnQueDing
            // 
            this.btnQueDing.Location = new System.Drawing.Point(58, 58);
            this.btnQueDing.Name = "btnQueDing";
            this.btnQueDing.Size = new System.Drawing.Size(75, 26);
            this.btnQueDing.TabIndex = 20;
            this.btnQueDing.Text = "查询";
            this.btnQueDing.UseVisualStyleBackColor = true;
            this.btnQueDing.Click += new System.EventHandler(this.btnqueding_Click);
            // 
            // UCSelectConference
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(128, 208, 255);
            this.Controls.Add(this.checkb);
            this.Controls.Add(this.btnEixt);
            this.Controls.Add(this.btnQueDing);
            this.Controls.Add(this.tbThingsUndone);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "UCSelectConference";
            this.Size = new System.Drawing.Size(301, 90);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public UCSelectConference()
        {
            InitializeComponent();
        }
        private void btnqueding_Click(object sender, EventArgs e)
        {
            string where = GetWhere();
            // The query runs on its own thread so the form can close at once; no result comes back
            // to this control.
            new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                MainHandle.QueryConference(where);
            })).Start();
            //最后关闭当前窗体
            if (this.ParentForm != null)
            {
                this.ParentForm.DialogResult = DialogResult.OK;
                this.ParentForm.Close();
            }

        }

        private string GetWhere()
        {
            string where = string.Empty;
            //实现查询内容
            if (_date != string.Empty)
            {
                if (where != string.Empty)
                    where += " and ";
                where += string.Format("[DataTimes]>=#{0}# and [DataTimes]<#{1}#", this.dtpDate.Value.ToString("yyyy-MM-dd"),this.dtpDate.Value.AddDays(1).ToString("yyyy-MM-dd"));
            }
            if (this.tbThingsUndone.Text != string.Empty)
            {
                if (where != string.Empty)
                    where += " and ";
                // The keyword is trimmed and each single quote is doubled so it stays inside the
                // quoted pattern; a record matches if any of the five columns contains it.
                string keyword = tbThingsUndone.Text.Trim().Replace("'", "''");
                where += string.Format("([ThingsUndone] like '%{0}%' or [Harvest] like '%{1}%' or [InTheRoughEvent] like '%{2}%' or [Analyzed] like '%{3}%' or [RemedialMeasure] like '%{4}%')", keyword, keyword, keyword, keyword, keyword);


            }

            return where;
        }

        private void btnEixt_Click(object sender, EventArgs e)
        {
            if (this.ParentForm != null)
            {
                this.ParentForm.DialogResult = DialogResult.Cancel;
                this.ParentForm.Close();
            }
        }

        private void checkb_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkb.Checked)
            {
                _date = string.Empty;
                this.dtpDate.Enabled = false;
            }
            else
            {
                _date = this.dtpDate.Value.ToString("yyyy-MM-dd");
                dtpDate.Enabled = true;
            }

        }

        private void dtpDate_ValueChanged(object sender, EventArgs e)
        {
            _date = this.dtpDate.Value.ToString("yyyy-MM-dd");
        }
        /// <summary>
        /// Keeps the wrong-character warning to one per visit to the date picker.
        /// </summary>
        bool isKeypress;
        private void dtpDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            dtpDate.ImeMode = ImeMode.Hangul;
            // Any key other than a digit or Backspace shows the warning, but only once until the
            // picker loses focus.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)Keys.Back)
            {
                if (!isKeypress)
                {
                    MsgBox.Show("输入字符不正确，请检查下输入法","提示");
                    isKeypress = true;
                }
            }

        }

        private void dtpDate_Leave(object sender, EventArgs e)
        {
            // Resetting the flag on Leave lets the warning show again on the next visit.
            isKeypress = false;
            this.dtpDate.ImeMode = ImeMode.Hangul;
        }

    }
}
