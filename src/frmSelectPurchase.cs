/*
 * Dialog that builds a WHERE clause for purchase records from an optional date range and an
 * optional keyword. It starts MainHandle.QueryPurchase with that clause on a new thread and closes
 * with OK without waiting. If both conditions are off, the clause is an empty string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DiectMaketing
{
    /// <summary>
    /// 查询进货记录,结果经 MainHandle.QueryPurchase(where) 显示到进货列表
    /// </summary>
    public class frmSelectPurchase : baseForm
    {
        private System.ComponentModel.IContainer components;
        private CheckBox checkb;
        private DateTimePicker dtpBegin;
        private DateTimePicker dtpEnd;
        private TextBox tbKeyword;
        private Label label1;
        private Label label2;
        private Label label3;
        private DiectMaketing.Skin.ButtonEx btnQueDing;
        private DiectMaketing.Skin.ButtonEx btnEixt;

        //构造函数
        public frmSelectPurchase()
        {
            InitializeComponent();
        }

        private void btnqueding_Click(object sender, EventArgs e)
        {
            string where = GetWhere();
            // The clause is built first, on the UI thread, because that step reads the controls.
            // The query then runs on a separate thread, so the dialog closes at once.
            new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                MainHandle.QueryPurchase(where);
            })).Start();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The end date becomes exclusive by adding one day. A range from day B to day E becomes
        /// [PDate]&gt;=#B# and [PDate]&lt;#E+1#, so records from the whole last day match. " and "
        /// is inserted only when both parts are present.
        /// </summary>
        private string GetWhere()
        {
            string where = string.Empty;
            if (this.checkb.Checked)
            {
                where += string.Format("[PDate]>=#{0}# and [PDate]<#{1}#", this.dtpBegin.Value.ToString("yyyy-MM-dd"), this.dtpEnd.Value.AddDays(1).ToString("yyyy-MM-dd"));
            }
            if (this.tbKeyword.Text.Trim() != string.Empty)
            {
                if (where != string.Empty)
                    where += " and ";
                // Single quotes are doubled for the SQL literal. The keyword matches either the
                // remark or the name of the purchased product, found through a subquery on
                // ProductInfo.
                string keyword = this.tbKeyword.Text.Trim().Replace("'", "''");
                where += string.Format("([Remark] like '%{0}%' or [ProductID] in (select [ProductID] from [ProductInfo] where [ProductName] like '%{0}%'))", keyword);
            }
            return where;
        }

        private void btnEixt_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void checkb_CheckedChanged(object sender, EventArgs e)
        {
            // The date pickers are enabled only while the range check box is ticked. This matches
            // GetWhere, which reads them only in that case.
            this.dtpBegin.Enabled = this.dtpEnd.Enabled = this.checkb.Checked;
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
            this.checkb = new CheckBox();
            this.dtpBegin = new DateTimePicker();
            this.dtpEnd = new DateTimePicker();
            this.tbKeyword = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.btnQueDing = new DiectMaketing.Skin.ButtonEx();
            this.btnEixt = new DiectMaketing.Skin.ButtonEx();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(18, 12);
            this.label1.Text = "进货日期：";
            this.checkb.AutoSize = true;
            this.checkb.Location = new Point(89, 12);
            this.checkb.Size = new Size(15, 14);
            this.checkb.CheckedChanged += new EventHandler(this.checkb_CheckedChanged);
            this.dtpBegin.CustomFormat = "yyyy-MM-dd";
            this.dtpBegin.Enabled = false;
            this.dtpBegin.Format = DateTimePickerFormat.Custom;
            this.dtpBegin.Location = new Point(109, 8);
            this.dtpBegin.Size = new Size(90, 21);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(203, 12);
            this.label2.Text = "至";
            this.dtpEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpEnd.Enabled = false;
            this.dtpEnd.Format = DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new Point(221, 8);
            this.dtpEnd.Size = new Size(90, 21);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(6, 40);
            this.label3.Text = "关键字查询：";
            this.tbKeyword.Location = new Point(89, 36);
            this.tbKeyword.Size = new Size(222, 21);
            this.btnQueDing.Location = new Point(89, 66);
            this.btnQueDing.Size = new Size(75, 26);
            this.btnQueDing.Text = "查询";
            this.btnQueDing.Click += new EventHandler(this.btnqueding_Click);
            this.btnEixt.Location = new Point(170, 66);
            this.btnEixt.Size = new Size(75, 26);
            this.btnEixt.Text = "取消";
            this.btnEixt.Click += new EventHandler(this.btnEixt_Click);
            // 
            // frmSelectPurchase
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(128, 208, 255);
            this.ClientSize = new Size(325, 100);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkb);
            this.Controls.Add(this.dtpBegin);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbKeyword);
            this.Controls.Add(this.btnQueDing);
            this.Controls.Add(this.btnEixt);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectPurchase";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "查询进货记录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
