/*
 * Shows one GenJin follow-up with its detail records. Setting Model clears the label and list,
 * then writes a multi-line summary and lists every GenJinXiangXi in MainHandle.GenJinXinXi whose
 * InFoID matches, oldest first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DiectMaketing.Model;

namespace DiectMaketing.UserControls
{
    /// <summary>
    /// 跟进详细信息：跟进记录与其详情
    /// </summary>
    public class UCGJxiangxi : UserControl
    {
        private Label lblInfo;
        private ListView lvwList;
        private ColumnHeader chTime;
        private ColumnHeader chDaFu;
        private ColumnHeader chRemark;
        private GenJin _model;

        public UCGJxiangxi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示的跟进(可为 null)
        /// </summary>
        public GenJin Model
        {
            get { return _model; }
            set
            {
                _model = value;
                // Clearing before the null check means assigning null leaves an empty label and
                // list.
                lblInfo.Text = string.Empty;
                lvwList.Items.Clear();
                if (value == null)
                    return;
                // A CID missing from MainHandle.ClientInfos gives a blank client name instead of a
                // lookup error.
                lblInfo.Text = string.Format("跟进客户：{0}\r\n跟进时间：{1:yyyy年MM月dd日}\r\n跟进原因：{2}\r\n预计跟进次数：{3}\r\n跟进标识：{4}\r\n下次跟进时间：{5:yyyy年MM月dd日}\r\n心得总结：{6}",
                    MainHandle.ClientInfos.ContainsKey(value.CID) ? MainHandle.ClientInfos[value.CID].ClientName : string.Empty,
                    value.GenJinDataTime, value.GenJinYuanYin, value.GCount, value.Marking, value.NextDataTime, value.Remark);
                List<GenJinXiangXi> items = new List<GenJinXiangXi>();
                // The lock is taken on the shared dictionary object, so it only guards against
                // code locking that same object; matches are copied out so the sort and list
                // filling run after it is released.
                lock (MainHandle.GenJinXinXi)
                {
                    foreach (GenJinXiangXi m in MainHandle.GenJinXinXi.Values)
                    {
                        if (m.InFoID == value.InFoID)
                            items.Add(m);
                    }
                }
                // Ascending by GenJinDataTime, so the earliest record lands in the first row.
                items.Sort((a, b) => a.GenJinDataTime.CompareTo(b.GenJinDataTime));
                foreach (GenJinXiangXi m in items)
                {
                    // Columns are the time (year, month and day only), the other side's reply and
                    // the remark, matching chTime, chDaFu and chRemark.
                    ListViewItem view = new ListViewItem(m.GenJinDataTime.ToString("yyyy年MM月dd日"));
                    view.SubItems.Add(m.DuiFaDaFu);
                    view.SubItems.Add(m.Remark);
                    lvwList.Items.Add(view);
                }
            }
        }

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.lvwList = new ListView();
            this.chTime = new ColumnHeader();
            this.chDaFu = new ColumnHeader();
            this.chRemark = new ColumnHeader();
            this.SuspendLayout();
            this.lblInfo.Dock = DockStyle.Top;
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Padding = new Padding(6);
            this.lblInfo.Size = new System.Drawing.Size(370, 140);
            this.chTime.Text = "跟进时间";
            this.chTime.Width = 100;
            this.chDaFu.Text = "对方答复";
            this.chDaFu.Width = 150;
            this.chRemark.Text = "备注";
            this.chRemark.Width = 110;
            this.lvwList.Columns.AddRange(new ColumnHeader[] { this.chTime, this.chDaFu, this.chRemark });
            this.lvwList.Dock = DockStyle.Fill;
            this.lvwList.FullRowSelect = true;
            this.lvwList.Name = "lvwList";
            this.lvwList.View = View.Details;
            this.Controls.Add(this.lvwList);
            this.Controls.Add(this.lblInfo);
            this.Name = "UCGJxiangxi";
            this.Size = new System.Drawing.Size(370, 415);
            this.ResumeLayout(false);
        }
    }
}
