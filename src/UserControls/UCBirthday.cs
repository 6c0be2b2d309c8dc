/*
 * Keeps a ListView of clients for whom any of five stored dates (own, father, mother, spouse or
 * child birthday) falls within MaxDay days from Day, ignoring the year. Rows are maintained by a
 * handler on MainHandle.ClientInfoOperation. OnLoad attaches that handler and dispose detaches it.
 * Before filtering each ClientInfo, the handler re-posts itself to the UI thread, then adds,
 * updates or removes rows keyed by ClientID. The query buttons set Day and MaxDay and then run
 * MainHandle.QueryClientInfo on a new thread. Selected rows can be passed to SendSMS subscribers
 * as phone numbers, opened for editing, exported to an .xls file or printed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using DiectMaketing;

using DiectMaketing.BLL;
using DiectMaketing.Model;
using ClientInfo = DiectMaketing.Model.ClientInfo;

namespace DiectMaketing.UserControls
{
    public partial class UCBirthday : UserControl
    {

        #region 私有变量
        /// <summary>
        /// Length of the window in days, counted from Day. In the same-year case the filter keeps
        /// dates from Day up to, but not including, Day plus MaxDay.
        /// </summary>
        int _maxday = 3;
        public int MaxDay
        {
            get { return _maxday; }
            set { _maxday = value; }
        }

        /// <summary>
        /// Start of the window. It takes the time of construction and is reset by the query
        /// buttons. The attributes hide it from the designer, so it is neither shown in the
        /// property grid nor written into designer code.
        /// </summary>
        DateTime _day = DateTime.Now;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public DateTime Day
        {
            get { return _day; }
            set { _day = value; }
        }
        #endregion

        #region 构造函数

        public UCBirthday()
        {
            InitializeComponent();
            // Set after InitializeComponent, because contextMenuStrip1 only exists once that has
            // run.
            contextMenuStrip1.Renderer = new Skin.ProfessionalToolStripRendererEx();

        }
        #endregion

        #region 事件

        /// <summary>
        /// 发送短信事件
        /// </summary>
        internal event EventHandler SendSMS;

        #endregion

        #region 控件事件

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Subscription is skipped in design mode, so the designer host does not attach the
            // control to MainHandle.
            if (!DesignMode)
            {
                Disposed += new EventHandler(UCBirthday_Disposed);
                MainHandle.ClientInfoOperation += new ClientInfoOperationEventHandler(MainHandle_ClientInfoOperation);
            }
        }

        /// <summary>
        /// Detaches both handlers so that MainHandle no longer calls into the control once it is
        /// disposed.
        /// </summary>
        void UCBirthday_Disposed(object sender, EventArgs e)
        {
            Disposed -= new EventHandler(UCBirthday_Disposed);
            MainHandle.ClientInfoOperation -= new ClientInfoOperationEventHandler(MainHandle_ClientInfoOperation);
        }

        /// <summary>
        /// Applies one batch of client changes to the list. Clear empties the list and stops. Query
        /// empties it, then treats each client like Add. Add and Query collect matching rows and
        /// add them with one AddRange at the end. Update edits, adds or removes each row at once.
        /// Remove drops the row whose key is the ClientID.
        /// </summary>
        void MainHandle_ClientInfoOperation(List<ClientInfo> model, OperationType type)
        {
            #region 线程同步

            // A call from a non-UI thread is re-posted with BeginInvoke and this call returns. The
            // posted delegate runs the method again on the UI thread with the same arguments, so
            // the ListView is only touched there.
            if (this.InvokeRequired)
            {
                MethodInvoker method = delegate()
                {
                    MainHandle_ClientInfoOperation(model, type);
                };
                BeginInvoke(method);
                return;
            }
            #endregion

            if (type == OperationType.Clear || type == OperationType.Query)
            {
                lvList.Items.Clear();
                if (type == OperationType.Clear)
                    return; ;
            }


            // BeginUpdate and the EndUpdate after the loop suppress repainting until every row in
            // the batch has been changed.
            lvList.BeginUpdate();

            //存储批量更新的行数
            List<ListViewItem> list = new List<ListViewItem>();
            // Exclusive end of the window. For example, Day = Mar 10 with MaxDay 3 gives Mar 13.
            DateTime maxTime = Day.AddDays(MaxDay);
            foreach (ClientInfo t in model)
            {
                switch (type)
                {
                    case OperationType.Add:
                    case OperationType.Query:

                        #region 新增 查询 （多用户批量添加）
                        // The window crosses New Year, so dates are compared as MMdd numbers.
                        // Example: Day = Dec 30 with MaxDay 3 gives maxTime Jan 2, day1 = 1230 and
                        // day2 = 102. Then 1231 and 0101 pass, while 0615 is below 1230 and above
                        // 102, so it is outside. A value equal to day1 or day2 counts as inside.
                        if (maxTime.Year > Day.Year)
                        {
                            int day1 = int.Parse(Day.ToString("MMdd"));
                            int day2 = int.Parse(maxTime.ToString("MMdd"));
                            int birthday = int.Parse(t.Birthday.ToString("MMdd"));
                            int fBD = int.Parse(t.FatherBirthday.ToString("MMdd"));
                            int mBD = int.Parse(t.MotherBirthday.ToString("MMdd"));
                            int sBD = int.Parse(t.SpouseBirthday.ToString("MMdd"));
                            int cBD = int.Parse(t.ChildrenBirthday.ToString("MMdd"));

                            // Skips the client only when every one of the five dates either has a
                            // year of 1900 or earlier, which the code treats as no date, or lies
                            // outside the wrapped window.
                            if (
                                (t.Birthday.Year <= 1900 || (birthday < day1 && birthday > day2))
                                && (t.FatherBirthday.Year <= 1900 || (fBD < day1 && fBD > day2))
                                && (t.MotherBirthday.Year <= 1900 || (mBD < day1 && mBD > day2))
                                && (t.SpouseBirthday.Year <= 1900 || (sBD < day1 && sBD > day2))
                                && (t.ChildrenBirthday.Year <= 1900 || (cBD < day1 && cBD > day2))
                               )
                            {
                                //不符合条件
                                continue;

                            }
                            list.Add(getBirthday(t));
                        }
                        else
                        {
                            // Same-year case: each date is moved into Day.Year, with the day
                            // clamped to the month's length. A Feb 29 date therefore becomes Feb
                            // 28 in a non-leap year instead of making the DateTime constructor
                            // throw.
                            DateTime tmp = new DateTime(Day.Year,
                               t.Birthday.Month,
                               Math.Min(t.Birthday.Day, DateTime.DaysInMonth(Day.Year, t.Birthday.Month)));
                            DateTime fBD = new DateTime(Day.Year,
                                t.FatherBirthday.Month,
                                Math.Min(t.FatherBirthday.Day, DateTime.DaysInMonth(Day.Year, t.FatherBirthday.Month)));

                            DateTime mBD = new DateTime(Day.Year,
                                t.MotherBirthday.Month,
                                Math.Min(t.MotherBirthday.Day, DateTime.DaysInMonth(Day.Year, t.MotherBirthday.Month)));


                            DateTime sBD = new DateTime(Day.Year,
                               t.SpouseBirthday.Month,
                               Math.Min(t.SpouseBirthday.Day, DateTime.DaysInMonth(Day.Year, t.SpouseBirthday.Month)));

                            DateTime cBD = new DateTime(Day.Year,
                               t.ChildrenBirthday.Month,
                               Math.Min(t.ChildrenBirthday.Day, DateTime.DaysInMonth(Day.Year, t.ChildrenBirthday.Month)));
                            //在今天到3天之间
                            if (
                                (tmp.Date >= Day.Date && tmp.Date < maxTime.Date && t.Birthday.Year > 1900)
                                || (fBD.Date >= Day.Date && fBD.Date < maxTime.Date && t.FatherBirthday.Year > 1900)
                                || (mBD.Date >= Day.Date && mBD.Date < maxTime.Date && t.MotherBirthday.Year > 1900)
                                || (sBD.Date >= Day.Date && sBD.Date < maxTime.Date && t.SpouseBirthday.Year > 1900)
                                || (cBD.Date >= Day.Date && cBD.Date < maxTime.Date && t.ChildrenBirthday.Year > 1900)
                                )
                            {

                                list.Add(getBirthday(t));
                                continue;
                            }
                        }
                        #endregion

                        // Reached only when no date matched, which leaves the client out of the
                        // batch.
                        break;
                    case OperationType.Update:

                        #region 更新

                        // Same wrapped-window test as in the Add branch, applied to a client that
                        // may already be shown. A client outside the window loses its row; one
                        // inside is updated or added at once through addClientInfo.
                        if (maxTime.Year > Day.Year)
                        {
                            int day1 = int.Parse(Day.ToString("MMdd"));
                            int day2 = int.Parse(maxTime.ToString("MMdd"));

                            int birthday = int.Parse(t.Birthday.ToString("MMdd"));
                            int fBD = int.Parse(t.FatherBirthday.ToString("MMdd"));
                            int mBD = int.Parse(t.MotherBirthday.ToString("MMdd"));
                            int sBD = int.Parse(t.SpouseBirthday.ToString("MMdd"));
                            int cBD = int.Parse(t.ChildrenBirthday.ToString("MMdd"));

                            if (
                                (t.Birthday.Year <= 1900 || (birthday < day1 && birthday > day2))
                                && (t.FatherBirthday.Year <= 1900 || (fBD < day1 && fBD > day2))
                                && (t.MotherBirthday.Year <= 1900 || (mBD < day1 && mBD > day2))
                                && (t.SpouseBirthday.Year <= 1900 || (sBD < day1 && sBD > day2))
                                && (t.ChildrenBirthday.Year <= 1900 || (cBD < day1 && cBD > day2))
                               )
                            {
                                //  当面比对显示区域，不存在就移除，存在就更新
                                if (lvList.Items.ContainsKey(t.ClientID.ToString()))
                                {
                                    lvList.Items.RemoveByKey(t.ClientID.ToString());
                                }
                            }
                            else
                            {
                                addClientInfo(t);
                                continue;
                            }

                        }
                        else
                        {
                            // Same projection onto Day.Year and the same range test as in the Add
                            // branch. A match updates or adds the row; anything else removes an
                            // existing row.
                            DateTime tmp = new DateTime(Day.Year,
                               t.Birthday.Month,
                               Math.Min(t.Birthday.Day, DateTime.DaysInMonth(Day.Year, t.Birthday.Month)));
                            DateTime fBD = new DateTime(Day.Year,
                                t.FatherBirthday.Month,
                                Math.Min(t.FatherBirthday.Day, DateTime.DaysInMonth(Day.Year, t.FatherBirthday.Month)));

                            DateTime mBD = new DateTime(Day.Year,
                                t.MotherBirthday.Month,
                                Math.Min(t.MotherBirthday.Day, DateTime.DaysInMonth(Day.Year, t.MotherBirthday.Month)));


                            DateTime sBD = new DateTime(Day.Year,
                               t.SpouseBirthday.Month,
                               Math.Min(t.SpouseBirthday.Day, DateTime.DaysInMonth(Day.Year, t.SpouseBirthday.Month)));

                            DateTime cBD = new DateTime(Day.Year,
                               t.ChildrenBirthday.Month,
                               Math.Min(t.ChildrenBirthday.Day, DateTime.DaysInMonth(Day.Year, t.ChildrenBirthday.Month)));
                            //在今天到3天之间
                            if (
                                (tmp.Date >= Day.Date && tmp.Date < maxTime.Date && t.Birthday.Year > 1900)
                                || (fBD.Date >= Day.Date && fBD.Date < maxTime.Date && t.FatherBirthday.Year > 1900)
                                || (mBD.Date >= Day.Date && mBD.Date < maxTime.Date && t.MotherBirthday.Year > 1900)
                                || (sBD.Date >= Day.Date && sBD.Date < maxTime.Date && t.SpouseBirthday.Year > 1900)
                                || (cBD.Date >= Day.Date && cBD.Date < maxTime.Date && t.ChildrenBirthday.Year > 1900)
                                )
                            {

                                //更新或新增
                                addClientInfo(t);
                                continue;
                            }
                            //当面比对显示区域，不存在就移除，存在就更新
                            if (lvList.Items.ContainsKey(t.ClientID.ToString()))
                            {
                                lvList.Items.RemoveByKey(t.ClientID.ToString());
                            }

                        }
                        #endregion

                        break;
                    case OperationType.Remove:
                        // Removal uses the ClientID key that getBirthday stores as the item Name.
                        // A client with no row is ignored.
                        if (lvList.Items.ContainsKey(t.ClientID.ToString()))
                        {
                            lvList.Items.RemoveByKey(t.ClientID.ToString());
                        }
                        break;
                }
            }
            // Rows collected by Add or Query are inserted in one call; Update and Remove have
            // already changed the list directly.
            if (list.Count > 0)
            { lvList.Items.AddRange(list.ToArray()); }

            lvList.EndUpdate();

        }

        /// <summary>
        /// Updates the row keyed by ClientID in place, or appends a new row from getBirthday when
        /// none exists. SubItems indexes 1 to 7 follow the column order sex, birthday, mobile,
        /// father, mother, spouse, child, so they must stay in step with getBirthday and the
        /// designer columns.
        /// </summary>
        private void addClientInfo(ClientInfo client)
        {
            if (lvList.Items.ContainsKey(client.ClientID.ToString()))
            {


                ListViewItem item = lvList.Items[client.ClientID.ToString()];
                item.Text = client.ClientName;
                item.SubItems[1].Text = client.Sex;
                item.SubItems[2].Text = client.Birthday.ToString("yyyy-MM-dd");
                item.SubItems[3].Text = client.MobileNumber;
                item.SubItems[4].Text = client.FatherBirthday.ToString("yyyy-MM-dd");
                item.SubItems[5].Text = client.MotherBirthday.ToString("yyyy-MM-dd");
                item.SubItems[6].Text = client.SpouseBirthday.ToString("yyyy-MM-dd");
                item.SubItems[7].Text = client.ChildrenBirthday.ToString("yyyy-MM-dd");
                // Tag is replaced as well, because SMS, editing and the other actions read the
                // client from Tag rather than from the cell text.
                item.Tag = client;


            }
            else
            {

                ListViewItem item = getBirthday(client);
                lvList.Items.Add(item);
            }
        }

        /// <summary>
        /// Builds one row. Name holds the ClientID as a string so the Items key lookups can find
        /// it, and Text fills the first column. The seven sub-items follow the column order, with
        /// dates as yyyy-MM-dd. Tag keeps the ClientInfo itself.
        /// </summary>
        private ListViewItem getBirthday(ClientInfo client)
        {
            ListViewItem item = new ListViewItem()
            {
                Name = client.ClientID.ToString(),
                Text = client.ClientName,
                SubItems =
                    {
                        client.Sex,
                        client.Birthday.ToString("yyyy-MM-dd"),
                        client.MobileNumber,
                            client.FatherBirthday.ToString("yyyy-MM-dd"),
                            client.MotherBirthday.ToString("yyyy-MM-dd"),
                            client.SpouseBirthday.ToString("yyyy-MM-dd"),
                            client.ChildrenBirthday.ToString("yyyy-MM-dd")
                        }
                ,
                Tag = client
            };

            return item;
        }

        /// <summary>
        /// 发送短信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sendSMSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The SMS action needs at least one selected row; otherwise only a message is shown.
            if (lvList.SelectedItems.Count > 0)
            {

                GetSendSmsPhone();
            }
            else
                MsgBox.Show("请在下面列表中选择数据", "提示");
        }

        /// <summary>
        /// Collects the non-blank mobile numbers of all selected rows and raises SendSMS with that
        /// List&lt;string&gt; as sender and null event args, so subscribers must cast sender to
        /// read the numbers. Nothing is raised when no selected row has a number.
        /// </summary>
        private void GetSendSmsPhone()
        {
            List<string> lists = new List<string>();
            foreach (ListViewItem item in lvList.SelectedItems)
            {
                ClientInfo user = item.Tag as ClientInfo;
                // Skips rows whose Tag is not a ClientInfo and rows whose number is null or only
                // whitespace.
                if (user != null && user.MobileNumber != null && string.Empty != user.MobileNumber.Trim())
                {
                    lists.Add(user.MobileNumber);
                }
            }

            if (lists.Count > 0)
            {
                OnSendSMS(lists, null);
            }
        }

        /// <summary>
        /// Raises SendSMS only when it has subscribers.
        /// </summary>
        private void OnSendSMS(object sender, EventArgs e)
        {
            if (SendSMS != null)
            {
                SendSMS(sender, e);
            }
        }
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Keeps the SMS entry disabled when the menu opens with no row selected.
            sendSMSToolStripMenuItem.Enabled = (lvList.SelectedItems.Count > 0);
        }

        /// <summary>
        /// Opens frmUserInfo modally for the client of the first selected row. With several rows
        /// selected only the first is shown, and with none nothing happens.
        /// </summary>
        private void UpdateInfo()
        {
            if (lvList.SelectedItems.Count > 0)
            {
                ClientInfo user = lvList.SelectedItems[0].Tag as ClientInfo;
                if (user != null)
                {
                    using (frmUserInfo frm = new frmUserInfo())
                    {
                        frm.Model = user;
                        frm.ShowDialog();
                    }

                }
            }
        }

        private void lvList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            UpdateInfo();
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            Excel();
        }

        /// <summary>
        /// Export needs at least one row. The file name comes from saveFileDialog1, which defaults
        /// to .xls, and cancelling the dialog exports nothing.
        /// </summary>
        void Excel()
        {
            if (lvList.Items.Count > 0)
            {
                DialogResult result = saveFileDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    MainHandle.ExportListViewToExcel(lvList, "客戶信息", saveFileDialog1.FileName);
                }

            }
            else
            {
                MsgBox.Show("没有可导出数据", "提示");
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            Print();
        }

        /// <summary>
        /// Shows a print preview of the list through DataTablePrinter, titled like the group box
        /// caption. An empty list only shows a message.
        /// </summary>
        void Print()
        {
            if (lvList.Items.Count > 0)
            {

                DataTablePrinter BirthDay = new DataTablePrinter(lvList, "三天内生日人员", System.Drawing.Color.Gray, true, "直销管理系统");
                BirthDay.Privew();
            }
            else
            {
                MsgBox.Show("没有可打印数据", "提示");
            }
        }

        private void btnmessage_Click(object sender, EventArgs e)
        {
            if (lvList.SelectedItems.Count > 0)
            {

                GetSendSmsPhone();
            }
            else
                MsgBox.Show("请在下面列表中选择数据", "提示");
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Print();
        }

        private void printsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Excel();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            using (frmSelectDate frm = new frmSelectDate())
            {
                DialogResult result = frm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // A year of 1000 or less from the dialog is taken as no date chosen, and the
                    // window starts now instead.
                    if (frm.Day.Year > 1000)
                    {
                        Day = frm.Day;
                    }
                    else
                    {
                        Day = DateTime.Now;
                    }
                    MaxDay = frm.MaxDay;
                    // The query runs on a new thread so the click handler returns without waiting.
                    // Any ClientInfoOperation call made from that thread is marshalled to the UI
                    // thread by the handler above.
                    new Thread(() =>
                    {
                        MainHandle.QueryClientInfo();
                    }).Start();
                }

            }
        }

        /// <summary>
        /// Restores the defaults (three days starting now), clears the list and requeries on a new
        /// thread, as btnSelect_Click does.
        /// </summary>
        private void btnQuanBu_Click(object sender, EventArgs e)
        {
            MaxDay = 3;
            Day = DateTime.Now;
            lvList.Items.Clear();
            new Thread(() =>
            {
                MainHandle.QueryClientInfo();
            }).Start();
        }
        #endregion
    }
}
