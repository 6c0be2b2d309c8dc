/*
 * Shows follow-up records in a list view and keeps it in step with the shared MainHandle store.
 * Worker threads ask MainHandle to load records, and MainHandle's GenJinOperation event reports
 * added, updated, removed or queried records. The handler for that event switches onto the UI
 * thread and adds, edits or removes rows, each row keyed by the record's InFoID. When Filtering is
 * on, only rows tied to the Day property pass GetFiltering. The buttons and context menu open
 * edit, detail and client dialogs, delete records, export, print, or hand the selected clients'
 * phone numbers to whoever handles the SendSMS event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using DiectMaketing.Skin;
using DiectMaketing.Model;

namespace DiectMaketing.UserControls
{
    public partial class UCGinJinList : UserControl
    {
        public UCGinJinList()
        {
            InitializeComponent();
            // The renderer is set after InitializeComponent, because only then does
            // contextMenuStrip1 exist.
            contextMenuStrip1.Renderer = new ProfessionalToolStripRendererEx();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Subscribing only outside design mode keeps the designer from attaching to the shared
            // store. The matching Disposed handler removes the subscription, so the static event
            // does not keep a disposed control alive or call into it.
            if (!this.DesignMode)
            {
                MainHandle.GenJinOperation += new GenJinOperationEventHandler(MainHandle_GenJinOperation);
                this.Disposed += new EventHandler(UCGinJinList_Disposed);
                
            }
        }
        /// <summary>
        /// Loads data on a worker thread so the UI stays responsive; rows appear through
        /// MainHandle_GenJinOperation, which marshals back to the UI thread.
        /// </summary>
        public void OnLoadData()
        {

                Thread th = new Thread(delegate() 
                { 
                    // Client info is loaded first, and only when empty, because getGenJin looks up
                    // each row's client name in ClientInfos; without it the name column would be
                    // blank.
                    if (MainHandle.ClientInfos.Count == 0)
                    {
                        MainHandle.QueryClientInfo();
                    }
                    MainHandle.QueryGenJin();
                    MainHandle.QueryGenJinXiangXi();
                });
                th.Start();
            
        }

        /// <summary>
        /// Undoes both subscriptions made in OnLoad.
        /// </summary>
        void UCGinJinList_Disposed(object sender, EventArgs e)
        {
            this.Disposed -= new EventHandler(UCGinJinList_Disposed);
            MainHandle.GenJinOperation -= new GenJinOperationEventHandler(MainHandle_GenJinOperation);
        }

        /// <summary>
        /// Applies one batch of record changes to the list. Clear and Query empty it first, and
        /// Clear stops there. Add and Query collect the rows that pass the filter and add them
        /// together. Update re-checks the filter and then edits, adds or drops the row. Remove
        /// drops rows by key.
        /// </summary>
        void MainHandle_GenJinOperation(List<Model.GenJin> model, OperationType type)
        {
            if (this.InvokeRequired)
            {
                // The event may be raised from the loading threads, and list view items may only
                // be touched on the thread that owns the control, so the same call is queued there
                // and this one returns.
                this.BeginInvoke(new MethodInvoker(delegate() { MainHandle_GenJinOperation(model, type); }));
                return;
            }
            if (type == OperationType.Clear || type == OperationType.Query)
            {
                lvwList.Items.Clear();
            }
            if (type == OperationType.Clear)
                return;
            // BeginUpdate/EndUpdate suppress repainting while many rows change, and adding them in
            // one AddRange avoids one insert per record.
            lvwList.BeginUpdate();
            List<System.Windows.Forms.ListViewItem> items = new List<System.Windows.Forms.ListViewItem>();
            foreach (Model.GenJin m in model)
            {
                switch (type)
                {
                    case OperationType.Add:
                    case OperationType.Query:
                        if (GetFiltering(m))
                        {
                            items.Add(getGenJin(m));
                        }
                        break;
                    case OperationType.Update:
                        // A record that was edited so it no longer matches Day is removed, and one
                        // that now matches is added or refreshed by addGenJin.
                        if (GetFiltering(m))
                        {
                            addGenJin(m);
                        }
                        else if (lvwList.Items.ContainsKey(m.InFoID.ToString()))
                        {
                            lvwList.Items.RemoveByKey(m.InFoID.ToString());
                        }
                        break;
                    case OperationType.Remove:
                        lvwList.Items.RemoveByKey(m.InFoID.ToString());
                        break;
                }
            }
            if (items.Count > 0)
                lvwList.Items.AddRange(items.ToArray());
            lvwList.EndUpdate();
        }
        /// <summary>
        /// 是否开启筛选
        /// </summary>
        public Boolean Filtering
        {
            get { return _filtering; }
            set { _filtering = value; }
        }
        /// <summary>
        /// 当前日期
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public DateTime Day
        {
            get { return _day; }
            set
            {
                _day = value;
                // Changing Day reloads only while filtering is on; the Query result then clears
                // the list and re-filters it against the new date. With filtering off the value is
                // just stored, for later use by AddGenJin and GetFiltering.
                if (Filtering && !DesignMode)
                {
                    Thread th = new Thread(delegate() { MainHandle.QueryGenJin(); });
                    th.Start();
                }
            }
        }
        private Boolean _filtering;
        private DateTime _day;
        /// <summary>
        /// Decides whether a record belongs in the list. With filtering off every record passes and
        /// the detail scan is skipped. With it on, a record passes if its follow-up date or next
        /// follow-up date falls on Day. Failing that, it passes if any detail entry with the same
        /// InFoID is dated Day. Example: Day is the 5th, the record is dated the 3rd with next date
        /// the 10th, and it has a detail entry on the 5th: the first test fails, the scan finds the
        /// 5th, and the record is shown.
        /// </summary>
        bool GetFiltering(Model.GenJin m)
        {
            Boolean flag = false;
            if (Filtering)
            {
                if (Filtering && (m.GenJinDataTime.Date.Equals(Day.Date) || m.NextDataTime.Date.Equals(Day.Date)))
                {
                    flag = true;
                }
            }
            else
            {
                flag = true;
            }
            if (!flag)
            {
                foreach (var item in MainHandle.GenJinXinXi)
                {
                    if (item.Value.InFoID == m.InFoID)
                    {
                        if (item.Value.GenJinDataTime.Date == Day.Date)
                        {
                            flag = true;
                        }
                    }
                }
            }
            return flag;
        }
        /// <summary>
        /// Builds a new row without adding it. Name holds InFoID so rows can be found with
        /// ContainsKey and RemoveByKey. Tag holds the model that the dialogs, delete and SMS code
        /// read back. The five sub-items follow the designer's column order, and addGenJin writes
        /// to the same indexes 1 to 5.
        /// </summary>
        ListViewItem getGenJin(Model.GenJin model)
        {
            ListViewItem view = new ListViewItem();
            view.Name = model.InFoID.ToString();
            if (MainHandle.ClientInfos.ContainsKey(model.CID))
            {
                // A record whose client is not in ClientInfos gets an empty name rather than
                // failing.
                view.Text = MainHandle.ClientInfos[model.CID].ClientName;
            }
            else
            {
                view.Text = string.Empty;
            }
            view.SubItems.Add(model.GenJinDataTime.ToString("yyyy年MM月dd日"));
            view.SubItems.Add(model.GenJinYuanYin);
            view.SubItems.Add(model.GCount.ToString());
            view.SubItems.Add(model.Marking);
            view.SubItems.Add(model.Remark);
            view.Tag = model;
            return view;
        }
        /// <summary>
        /// Upserts one row by InFoID. An existing row is edited in place, which keeps its position
        /// and selection; otherwise a new row from getGenJin is appended. No filter is applied
        /// here.
        /// </summary>
        void addGenJin(Model.GenJin model)
        {
            ListViewItem view;
            if (lvwList.Items.ContainsKey(model.InFoID.ToString()))
            {
                view = lvwList.Items[model.InFoID.ToString()];
                if (MainHandle.ClientInfos.ContainsKey(model.CID))
                {
                    view.Text = MainHandle.ClientInfos[model.CID].ClientName;
                }
                else
                {
                    view.Text = string.Empty;
                }
                view.SubItems[1].Text = model.GenJinDataTime.ToString("yyyy年MM月dd日");
                view.SubItems[2].Text = model.GenJinYuanYin;
                view.SubItems[3].Text = model.GCount.ToString();
                view.SubItems[4].Text = model.Marking;
                view.SubItems[5].Text = model.Remark;
                view.Tag = model;
                return;
            }
            view = getGenJin(model);
            lvwList.Items.Add(view);
        }
        /// <summary>
        /// Editing needs exactly one selected row; the form gets the row's model from Tag. The list
        /// shows the result only after the store reports it through GenJinOperation.
        /// </summary>
        void UpdateGenJin()
        {
            if (lvwList.SelectedItems.Count == 1)
            {
                using (frmGenJin frm = new frmGenJin())
                {
                    frm.Text = "修改跟进人员";
                    frm.Model = lvwList.SelectedItems[0].Tag as Model.GenJin;
                    frm.ShowDialog();
                }
            }
            else
            {
                MsgBox.Show("请选择您要修改的数据", "提示");
            }
        }
        /// <summary>
        /// Adding a detail entry needs exactly one selected row; the dialog receives only the
        /// record's InFoID.
        /// </summary>
        void AddGenJinXinXi()
        {
            if (lvwList.SelectedItems.Count == 1)
            {
                Model.GenJin m = lvwList.SelectedItems[0].Tag as Model.GenJin;
                if (m != null)
                {
                    using (frmGenJinXiangXi frm = new frmGenJinXiangXi())
                    {
                        frm.InFoID = m.InFoID;
                        frm.ShowDialog();
                    }
                }
            }
            else
            {
                MsgBox.Show("请选择您要添加的详情的数据", "提示");
            }
        }
        private void gjxqToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddGenJinXinXi();
        }

        private void addclientToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddGenJin();
        }
        /// <summary>
        /// The new-record form receives the current Day so it can start from the date being viewed.
        /// </summary>
        void AddGenJin()
        {
            using (frmGenJin frm = new frmGenJin())
            {
                frm._date = _day;
                frm.ShowDialog();
            }
        }
        private void updateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateGenJin();
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteGenJin();
        }
        /// <summary>
        /// Deletes every selected record after one confirmation that shows how many rows are
        /// selected. Rows whose Tag is not a record are skipped.
        /// </summary>
        void DeleteGenJin()
        {
            if (lvwList.SelectedItems.Count > 0)
            {
                DialogResult dr = MsgBox.Show("是否定认删除当前" + lvwList.SelectedItems.Count + "条记录", "删除提示", MessageBoxButtons.OKCancel);
                if (dr != DialogResult.OK)
                    return;
                foreach (ListViewItem item in lvwList.SelectedItems)
                {
                    Model.GenJin m = item.Tag as Model.GenJin;
                    if (m != null)
                    {
                        // The record's detail entries are removed before the record itself.
                        MainHandle.RemoveGenJinXiangXi(MainHandle.GenJinXinXi.Values.Where(x => x.InFoID == m.InFoID).ToList());
                        // The detail entries are first gathered with ToList, so the filtered list
                        // is complete before any removal starts.
                        MainHandle.RemoveGenJin(m);
                    }
                }
            }
            else
            {
                MsgBox.Show("请选择您要删除的数据", "提示");
            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            RefGenJin();
        }

        private void lvwList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvwList.SelectedItems.Count == 1)
            {
                Model.GenJin m = lvwList.SelectedItems[0].Tag as Model.GenJin;
                if (m != null)
                {
                    using (frmGjxiangxi frm = new frmGjxiangxi())
                    {
                        frm.Model = m;
                        frm.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Adjusts the menu to the selection before it opens. Delete works on several rows, so it
        /// shows whenever any row is selected. Edit and add-detail need exactly one row, so they
        /// are hidden for multiple selections. With nothing selected, all selection-dependent items
        /// are hidden. View all, add, view detail, SMS, export and print keep their visibility in
        /// every case.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (lvwList.SelectedItems.Count > 0)
            {
                if (lvwList.SelectedItems.Count == 1)
                {
                    toolStripSeparator4.Visible=toolStripMenuItem2.Visible=gjxqToolStripMenuItem.Visible = toolStripSeparator1.Visible = updateToolStripMenuItem.Visible = true;
                }
                else
                {
                    gjxqToolStripMenuItem.Visible = toolStripSeparator1.Visible = updateToolStripMenuItem.Visible = false;
                }
                deleteToolStripMenuItem.Visible = true;
            }
            else
            {
                toolStripSeparator4.Visible = toolStripMenuItem2.Visible = gjxqToolStripMenuItem.Visible = toolStripSeparator1.Visible = updateToolStripMenuItem.Visible = deleteToolStripMenuItem.Visible = false;
            }
        }

        /// <summary>
        /// Empties only the displayed rows; the records in MainHandle are untouched.
        /// </summary>
        internal void Clear()
        {
            lvwList.Items.Clear();
        }

        /// <summary>
        /// Shows records chosen by a comma-separated list of ids. Parts that are not numbers, are
        /// not positive or are not in MainHandle.GenJin are skipped. Example: "3,x,0,7" shows 3 and
        /// 7 if both exist. Rows go through addGenJin, so existing rows are refreshed and the
        /// filter is not applied.
        /// </summary>
        internal void AddGenJin(string id)
        {
            String[] ids = id.Split(",".ToCharArray());
            int ID = 0;
            foreach(var item in ids)
            {
                if (int.TryParse(item, out ID))
                {
                    if (ID > 0 && MainHandle.GenJin.ContainsKey(ID))
                    {
                        addGenJin(MainHandle.GenJin[ID]);
                    }
                }
            }
        }

        private void addxinxiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddGenJinXinXi();
        }

        private void daochuEXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportExcel();
        }
        /// <summary>
        /// Exports the rows currently in the list, so with filtering on only the filtered rows are
        /// written. The dialog offers .xls files only.
        /// </summary>
        void ExportExcel()
        {
            if (lvwList.Items.Count > 0)
            {
                DialogResult dr = saveFileDialog1.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    MainHandle.ExportListViewToExcel(lvwList, "跟进记录", saveFileDialog1.FileName);
                }
            }
            else
            {
                MsgBox.Show("没有可导出数据", "提示");
            }
        }
        private void selectgenjinxjToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sectgeninxj();
        }
        /// <summary>
        /// Opens the first selected row even when several are selected, unlike edit and add-detail,
        /// which need exactly one.
        /// </summary>
        void sectgeninxj()
        {
            if (lvwList.SelectedItems.Count > 0)
            {
                Model.GenJin m = lvwList.SelectedItems[0].Tag as Model.GenJin;
                if (m != null)
                {
                    using (frmGjxiangxi frm = new frmGjxiangxi())
                    {
                        frm.Model = m;
                        frm.ShowDialog();
                    }
                }
            }
            else
            {
                MsgBox.Show("请选择您要查看的数据", "提示");
            }
        }

        private void btnADD_Click(object sender, EventArgs e)
        {
            AddGenJin();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            UpdateGenJin();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteGenJin();
        }

        private void buttonEx2_Click(object sender, EventArgs e)
        {
            AddGenJinXinXi();
        }

        private void buttonEx1_Click(object sender, EventArgs e)
        {
            sectgeninxj();
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            ExportExcel();
        }

        /// <summary>
        /// This is the double-click handler wired in the designer, so double-clicking a row opens
        /// the edit form.
        /// </summary>
        private void lvwList_MouseDoubleClick_1(object sender, MouseEventArgs e)
        {
            UpdateGenJin();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            Print();
        }
        /// <summary>
        /// Prints the rows as currently listed, through a preview window.
        /// </summary>
        void Print()
        {
            if (lvwList.Items.Count > 0)
            {
                DataTablePrinter dtp = new DataTablePrinter(lvwList, "跟进人员信息", Color.Gray, true, "直销管理系统");
                dtp.Privew();
            }
            else
            {
                MsgBox.Show("没有可打印数据", "提示");
            }
        }

        private void pirntToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Print();
        }

        /// <summary>
        /// Opens the client's details only for a single selected row whose client is known;
        /// otherwise nothing happens.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (lvwList.SelectedItems.Count == 1)
            {
                Model.GenJin m = lvwList.SelectedItems[0].Tag as Model.GenJin;
                if (MainHandle.ClientInfos.ContainsKey(m.CID))
                {
                    using (frmUserInfo frm = new frmUserInfo())
                    {
                        frm.Model = MainHandle.ClientInfos[m.CID];
                        frm.ShowDialog();
                    }
                }
            }
        }

        private void btnQuanBu_Click(object sender, EventArgs e)
        {
            RefGenJin();
        }
        /// <summary>
        /// Turns filtering off before the thread starts. The Query result then clears the list, and
        /// GetFiltering lets every record through, so all records are shown.
        /// </summary>
        void RefGenJin()
        {
            Filtering = false;
            Thread th = new Thread(delegate()
            {
                MainHandle.QueryGenJin();
                MainHandle.QueryGenJinXiangXi();
            });
            th.Start(); 
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            if (lvwList.SelectedItems.Count > 0)
            {
                GetSendSmsPhone();
            }
        }
        /// <summary>
        /// Collects the non-blank mobile numbers of the selected rows' clients. The raw, untrimmed
        /// values are kept and duplicates are not removed. The event is raised only when at least
        /// one number was found.
        /// </summary>
        void GetSendSmsPhone()
        {
            List<string> phones = new List<string>();
            foreach (ListViewItem item in lvwList.SelectedItems)
            {
                Model.GenJin m = item.Tag as Model.GenJin;
                if (MainHandle.ClientInfos.ContainsKey(m.CID))
                {
                    Model.ClientInfo client = MainHandle.ClientInfos[m.CID];
                    if (client != null && client.MobileNumber != null && string.Empty != client.MobileNumber.Trim())
                    {
                        phones.Add(client.MobileNumber);
                    }
                }
            }
            if (phones.Count > 0)
            {
                // The phone list is passed as the sender and the event args are null, so handlers
                // must cast sender to List<string>.
                OnSendSMS(phones, null);
            }
        }

        /// <summary>
        /// Raised with the selected clients' phone numbers as sender; the control itself sends
        /// nothing.
        /// </summary>
        internal event EventHandler SendSMS;
        private void OnSendSMS(object sender, EventArgs e)
        {
            if (SendSMS != null)
                SendSMS(sender, e);
        }
    }
}
