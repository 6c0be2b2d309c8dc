/*
 * Shows purchase records in a list view and routes add, edit, delete, query, export and print
 * actions from buttons and a context menu. On load it subscribes to the static
 * MainHandle.PurchaseOperation event and unsubscribes when disposed. Queries run on new background
 * threads that call MainHandle.QueryPurchase, and the results come back only through that event,
 * whose handler moves to the UI thread and applies Clear, Query, Add, Update or Remove to the
 * rows. Each row is keyed by PurchaseID and keeps its Purchase in Tag, which edit and delete read
 * back. Name, brand and type columns are looked up through MainHandle's product, type and brand
 * dictionaries and left blank when a lookup fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DiectMaketing.Model;
using DiectMaketing.Skin;

namespace DiectMaketing.UserControls
{
    /// <summary>
    /// 进货列表
    /// </summary>
    public class UCPurchaseList : UserControl
    {
        /// <summary>
        /// Set to true on the worker thread started by btnQuanBu_Click and reset at the end of
        /// every handler run except Clear; only btnQuanBu_Click reads it, so the other query paths
        /// neither check nor set it.
        /// </summary>
        private bool _querying = false;//是否正在查询

        /// <summary>
        /// 进货列表
        /// </summary>
        public UCPurchaseList()
        {
            this.InitializeComponent();

            // Must follow InitializeComponent, because the context menu strip exists only after
            // that call.
            this.contextMenuStrip1.Renderer = new ProfessionalToolStripRendererEx();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Keeps the designer from subscribing to the static event and starting a query thread.
            if (!this.DesignMode)
            {
                this.Disposed += UCPurchaseList_Disposed;

                // The static event holds a reference to this control until the Disposed handler
                // removes it.
                MainHandle.PurchaseOperation += MainHandle_PurchaseOperation;

                // The initial load runs off the UI thread so the control shows at once; its rows
                // arrive later through MainHandle_PurchaseOperation, possibly raised on this
                // worker thread.
                new System.Threading.Thread(new System.Threading.ThreadStart(() =>
                {
                    MainHandle.QueryPurchase();
                })).Start();
            }
        }

        /// <summary>
        /// 清理控件
        /// </summary>
        private void UCPurchaseList_Disposed(object sender, EventArgs e)
        {
            this.Disposed -= UCPurchaseList_Disposed;

            MainHandle.PurchaseOperation -= MainHandle_PurchaseOperation;
        }

        #region 操作委托回调方法

        /// <summary>
        /// 进货记录操作
        /// </summary>
        /// <param name="model"></param>
        /// <param name="type"></param>
        private void MainHandle_PurchaseOperation(List<Purchase> model, OperationType type)
        {
            // Events can be raised from the query threads; BeginInvoke reposts the same call to
            // the UI thread and returns without waiting, so no list view member is touched off
            // that thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    this.MainHandle_PurchaseOperation(model, type);
                }));
                return;
            }

            // Query replaces the whole list and Clear only empties it; Add, Update and Remove work
            // on the rows already shown.
            if (type == OperationType.Clear || type == OperationType.Query)
            {
                this.lvwList.Items.Clear();
            }

            if (type == OperationType.Clear)
            {
                return;
            }

            // Suspends repainting while a batch of rows changes; EndUpdate below must always run
            // once the batch is done.
            this.lvwList.BeginUpdate();

            //用于添加查询出来的数据
            List<ListViewItem> aadd = new List<ListViewItem>();

            // Numbering continues from the current row count: after a Query clear it starts at 0,
            // giving 1, 2, 3; an Add with 5 rows shown labels the new row 6.
            int index = this.lvwList.Items.Count;

            foreach (Purchase ptype in model)
            {
                switch (type)
                {
                    case OperationType.Add:
                    case OperationType.Query:
                        ListViewItem item = this.getPurchase(ptype);
                        // The first column shows this running number, not the PurchaseID, which
                        // lives in the item's Name.
                        item.Text = (++index).ToString();

                        aadd.Add(item);
                        break;
                    case OperationType.Update:
                        // Update rewrites the matching row in place, or appends it when no row has
                        // that key.
                        this.addInfo(ptype);
                        break;
                    case OperationType.Remove:
                        // Finds the row by the Name key set in getPurchase; the other rows keep
                        // their displayed numbers.
                        this.lvwList.Items.RemoveByKey(ptype.PurchaseID.ToString());
                        break;
                }
            }

            // New rows are added in one AddRange call rather than one at a time.
            if (aadd.Count > 0)
            {
                this.lvwList.Items.AddRange(aadd.ToArray());
            }

            this.lvwList.EndUpdate();

            // Reached after any Query, Add, Update or Remove, so the busy flag clears even when
            // model was empty.
            this._querying = false;
        }

        /// <summary>
        /// Refreshes an existing row's cells by position: 1 name, 2 brand, 3 type, 4 count, 5
        /// price, 6 amount, 7 date, 8 remark. If the product ID is missing from ProductInfo, the
        /// name, brand and type cells keep their old text, unlike getPurchase, which blanks them.
        /// </summary>
        private void addInfo(Purchase info)
        {
            if (this.lvwList.Items.ContainsKey(info.PurchaseID.ToString()))
            {//存在
                ListViewItem item = this.lvwList.Items[info.PurchaseID.ToString()];

                if (MainHandle.ProductInfo.ContainsKey(info.ProductID))
                {
                    item.SubItems[1].Text = MainHandle.ProductInfo[info.ProductID].ProductName;
                    if (MainHandle.ProductType.ContainsKey(MainHandle.ProductInfo[info.ProductID].TypeKeyinID))
                    {
                        item.SubItems[3].Text = MainHandle.ProductType[MainHandle.ProductInfo[info.ProductID].TypeKeyinID].TypeName;

                        if (MainHandle.ProductBrand.ContainsKey(MainHandle.ProductType[MainHandle.ProductInfo[info.ProductID].TypeKeyinID].BrandID))
                        {
                            item.SubItems[2].Text = MainHandle.ProductBrand[MainHandle.ProductType[MainHandle.ProductInfo[info.ProductID].TypeKeyinID].BrandID].BrandName;
                        }
                        else
                        {
                            item.SubItems[2].Text = string.Empty;
                        }
                    }
                    else
                    {
                        // With no matching product type, both the brand and type cells are
                        // cleared.
                        item.SubItems[3].Text = item.SubItems[2].Text = string.Empty;
                    }
                }

                item.SubItems[4].Text = info.ProductCount.ToString();
                item.SubItems[5].Text = info.ProductPrice.ToString();
                item.SubItems[6].Text = info.FactAmount.ToString();
                item.SubItems[7].Text = info.PDate.ToString("yyyy-MM-dd");
                item.SubItems[8].Text = info.Remark;
                item.Tag = info;
            }
            else
            {//不存在
                // A record with no row yet is built and appended, and numbered from its new
                // position, so a row at index 4 shows 5.
                ListViewItem item = this.getPurchase(info);
                this.lvwList.Items.Add(item);

                item.Text = (item.Index + 1).ToString();
            }
        }

        /// <summary>
        /// 从进货记录获取ListviewItem
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private ListViewItem getPurchase(Purchase info)
        {
            // A new item already holds one subitem for its Text, so the subitems added below land
            // at positions 1 to 8, matching the column order.
            ListViewItem item = new ListViewItem();
            item.Name = info.PurchaseID.ToString();

            if (MainHandle.ProductInfo.ContainsKey(info.ProductID))
            {
                item.SubItems.Add(MainHandle.ProductInfo[info.ProductID].ProductName);
                if (MainHandle.ProductType.ContainsKey(MainHandle.ProductInfo[info.ProductID].TypeKeyinID))
                {
                    if (MainHandle.ProductBrand.ContainsKey(MainHandle.ProductType[MainHandle.ProductInfo[info.ProductID].TypeKeyinID].BrandID))
                    {
                        // The brand is reached through product, then type, then the type's
                        // BrandID; the brand cell is added before the type cell to follow the
                        // column order.
                        item.SubItems.Add(MainHandle.ProductBrand[MainHandle.ProductType[MainHandle.ProductInfo[info.ProductID].TypeKeyinID].BrandID].BrandName);
                    }
                    else
                    {
                        item.SubItems.Add(string.Empty);
                    }

                    item.SubItems.Add(MainHandle.ProductType[MainHandle.ProductInfo[info.ProductID].TypeKeyinID].TypeName);
                }
                else
                {
                    item.SubItems.Add(string.Empty);
                    item.SubItems.Add(string.Empty);
                }
            }
            else
            {
                // Three blanks keep count, price, amount, date and remark in their columns when
                // the product is unknown.
                item.SubItems.Add(string.Empty);
                item.SubItems.Add(string.Empty);
                item.SubItems.Add(string.Empty);
            }

            item.SubItems.Add(info.ProductCount.ToString());
            item.SubItems.Add(info.ProductPrice.ToString());
            item.SubItems.Add(info.FactAmount.ToString());
            // Dates are shown as year-month-day only; the time part is dropped.
            item.SubItems.Add(info.PDate.ToString("yyyy-MM-dd"));

            item.SubItems.Add(info.Remark);

            // Edit and delete read the record back from Tag.
            item.Tag = info;
            return item;
        }

        #endregion

        #region 菜单项点击事件

        /// <summary>
        /// 查看所有
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Starts a full query without checking or setting the busy flag.
            new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                MainHandle.QueryPurchase();
            })).Start();
        }

        /// <summary>
        /// 添加进货记录事件
        /// </summary>
        private void addclientToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UCPurchaseList.Addpurchase();
        }

        /// <summary>
        /// 新增进货记录
        /// </summary>
        private static void Addpurchase()
        {
            // The dialog is modal; the list changes here only if an Add or Update is raised
            // through PurchaseOperation.
            using (frmPurchase pf = new frmPurchase())
            {
                pf.ShowDialog();
            }
        }

        /// <summary>
        /// 导出EXCEL
        /// </summary>
        private void daochuEXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ExportPurchase();
        }

        /// <summary>
        /// 导出进货记录
        /// </summary>
        private void ExportPurchase()
        {
            // Asks for a file only when rows are shown; the list view itself is passed, so the
            // export contains what is currently listed.
            if (this.lvwList.Items.Count > 0)
            {
                DialogResult result = this.saveFileDialog1.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    MainHandle.ExportListViewToExcel(lvwList, "进货记录", this.saveFileDialog1.FileName);
                }
            }
            else
            {
                MsgBox.Show("没有可导出数据.", "提示");
            }
        }

        /// <summary>
        /// 添加进货记录
        /// </summary>
        private void btnADD_Click(object sender, EventArgs e)
        {
            UCPurchaseList.Addpurchase();
        }

        /// <summary>
        /// 删除进货记录
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.DeletePurchase();
        }

        /// <summary>
        /// 修改进货记录
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            this.UpdatePurchase();
        }

        /// <summary>
        /// 查询进货记录
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            UCPurchaseList.SelectPurchase();
        }

        /// <summary>
        /// 查询进货记录
        /// </summary>
        private static void SelectPurchase()
        {
            // Opens the query dialog modally; its results reach this list only through
            // PurchaseOperation.
            new frmSelectPurchase().ShowDialog();
        }

        /// <summary>
        /// 导出EXCEL
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            this.ExportPurchase();
        }

        /// <summary>
        /// 打印数据
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (this.lvwList.Items.Count > 0)
            {
                // The printer takes the list view, a title, a gray color, a flag and a footer
                // text, then shows the preview.
                DataTablePrinter printer = new DataTablePrinter(this.lvwList, "进货记录", Color.Gray, true, "直销管理系统");

                printer.Privew();
            }
            else
            {
                MsgBox.Show("没有可打印数据.", "提示");
            }
        }

        /// <summary>
        /// 删除进货记录
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.DeletePurchase();
        }

        /// <summary>
        /// 删除进货记录
        /// </summary>
        private void DeletePurchase()
        {
            // Several rows may be selected; the user must confirm before any record is collected.
            if (this.lvwList.SelectedItems.Count > 0)
            {
                DialogResult result = MsgBox.Show("是否确认删除该产品在进销存中的所有记录", "示", MessageBoxButtons.OKCancel);
                if (result != DialogResult.OK)
                {
                    return;
                }

                List<Purchase> pP = new List<Purchase>();
                foreach (ListViewItem item in this.lvwList.SelectedItems)
                {//选中项为''将要''删除的项
                    // Only Tags whose exact type is Purchase are collected, so a subclass instance
                    // would be skipped.
                    if (item.Tag != null && typeof(Purchase).Equals(item.Tag.GetType()))
                    {
                        pP.Add(item.Tag as Purchase);
                    }
                }

                if (pP.Count > 0)
                {
                    // Rows are not removed here; they disappear when a Remove operation comes back
                    // through the event.
                    MainHandle.RemovePurchase(pP);
                }
            }
            else
            {
                MsgBox.Show("请先选择需要操作的数据.", "提示");
            }
        }

        /// <summary>
        /// 修改列表项 
        /// </summary>
        private void buttonEx1_Click(object sender, EventArgs e)
        {
            this.UpdatePurchase();
        }

        /// <summary>
        /// 修改进货记录
        /// </summary>
        private void UpdatePurchase()
        {
            // Exactly one row must be selected; zero or several show the prompt instead. The row's
            // Tag is handed to the dialog as the record to edit.
            if (lvwList.SelectedItems.Count == 1)
            {
                using (frmPurchase pf = new frmPurchase())
                {
                    pf.Model = lvwList.SelectedItems[0].Tag as Purchase;
                    pf.ShowDialog();
                }
            }
            else
            {
                MsgBox.Show("请先选择需要操作的数据.", "提示");
            }
        }

        /// <summary>
        /// 修改进货记录
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            this.UpdatePurchase();
        }

        /// <summary>
        /// 双击修改
        /// </summary>
        private void lvwList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.UpdatePurchase();
        }

        /// <summary>
        /// 查询全部进货记录
        /// </summary>
        private void btnQuanBu_Click(object sender, EventArgs e)
        {
            // The flag is set inside the worker thread and cleared by the event handler once the
            // results are applied.
            if (this._querying)
            {
                MsgBox.Show("正在后台查询数据请不要频繁操作.请稍候....", "提示");
                return;
            }
            new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                this._querying = true;

                MainHandle.QueryPurchase();
            })).Start();
        }

        #endregion

        /// <summary>
        /// Disposes the components container, which owns the context menu strip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 自动生成的代码

        private IContainer components;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem addclientToolStripMenuItem;
        private ToolStripMenuItem daochuEXCELToolStripMenuItem;
        private SaveFileDialog saveFileDialog1;
        private Panel panel1;
        private ButtonEx btnDelete;
        private ButtonEx btnPrint;
        private ButtonEx btnADD;
        private ButtonEx btnExcel;
        private ButtonEx btnSelect;
        private Panel panel2;
        private ListViewEx lvwList;
        private ColumnHeader chid;
        private ColumnHeader chName;
        private ColumnHeader chsex;
        private ColumnHeader chbd;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ButtonEx buttonEx1;
        private ToolStripMenuItem toolStripMenuItem3;
        private ButtonEx btnQuanBu;
        private ToolStripMenuItem printToolStripMenuItem;

        /// <summary>
        /// The column order set here must match the subitem positions written by getPurchase and
        /// addInfo.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.addclientToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.daochuEXCELToolStripMenuItem = new ToolStripMenuItem();
            this.printToolStripMenuItem = new ToolStripMenuItem();
            this.saveFileDialog1 = new SaveFileDialog();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.lvwList = new ListViewEx();
            this.chid = new ColumnHeader();
            this.chName = new ColumnHeader();
            this.chsex = new ColumnHeader();
            this.chbd = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader1 = new ColumnHeader();
            this.buttonEx1 = new ButtonEx();
            this.btnQuanBu = new ButtonEx();
            this.btnDelete = new ButtonEx();
            this.btnPrint = new ButtonEx();
            this.btnADD = new ButtonEx();
            this.btnExcel = new ButtonEx();
            this.btnSelect = new ButtonEx();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator2,
            this.addclientToolStripMenuItem,
            this.toolStripMenuItem3,
            this.toolStripMenuItem2,
            this.daochuEXCELToolStripMenuItem,
            this.printToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(125, 142);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(124, 22);
            this.toolStripMenuItem1.Text = "查看全部";
            this.toolStripMenuItem1.Click += new EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(121, 6);
            // 
            // addclientToolStripMenuItem
            // 
            this.addclientToolStripMenuItem.Name = "addclientToolStripMenuItem";
            this.addclientToolStripMenuItem.Size = new Size(124, 22);
            this.addclientToolStripMenuItem.Text = "添加数据";
            this.addclientToolStripMenuItem.Click += new EventHandler(this.addclientToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new Size(124, 22);
            this.toolStripMenuItem3.Text = "查看修改";
            this.toolStripMenuItem3.Click += new EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(124, 22);
            this.toolStripMenuItem2.Text = "删除数据";
            this.toolStripMenuItem2.Click += new EventHandler(this.toolStripMenuItem2_Click);
            // 
            // daochuEXCELToolStripMenuItem
            // 
            this.daochuEXCELToolStripMenuItem.Name = "daochuEXCELToolStripMenuItem";
            this.daochuEXCELToolStripMenuItem.Size = new Size(124, 22);
            this.daochuEXCELToolStripMenuItem.Text = "导出EXCEL";
            this.daochuEXCELToolStripMenuItem.Click += new EventHandler(this.daochuEXCELToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new Size(124, 22);
            this.printToolStripMenuItem.Text = "打印";
            this.printToolStripMenuItem.Click += new EventHandler(this.btnPrint_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xls";
            this.saveFileDialog1.Filter = "Excel文档(*.xls)|*.xls";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(128, 208, 255);
            this.panel1.Controls.Add(this.buttonEx1);
            this.panel1.Controls.Add(this.btnQuanBu);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.btnADD);
            this.panel1.Controls.Add(this.btnExcel);
            this.panel1.Controls.Add(this.btnSelect);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(735, 29);
            this.panel1.TabIndex = 12;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lvwList);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 29);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(735, 151);
            this.panel2.TabIndex = 13;
            // 
            // lvwList
            // 
            this.lvwList.BackColor = Color.FromArgb(128, 208, 255);
            this.lvwList.Columns.AddRange(new ColumnHeader[] {
            this.chid,
            this.chName,
            this.chsex,
            this.chbd,
            this.columnHeader2,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader3,
            this.columnHeader1});
            this.lvwList.ContextMenuStrip = this.contextMenuStrip1;
            this.lvwList.Dock = DockStyle.Fill;
            this.lvwList.FullRowSelect = true;
            this.lvwList.Location = new Point(0, 0);
            this.lvwList.Name = "lvwList";
            this.lvwList.OwnerDraw = true;
            this.lvwList.RowBackColor = false;
            this.lvwList.Size = new Size(735, 151);
            this.lvwList.TabIndex = 5;
            this.lvwList.UseCompatibleStateImageBehavior = false;
            this.lvwList.View = View.Details;
            this.lvwList.MouseDoubleClick += new MouseEventHandler(this.lvwList_MouseDoubleClick);
            // 
            // chid
            // 
            this.chid.Text = "编号";
            // 
            // chName
            // 
            this.chName.Text = "名称";
            this.chName.Width = 64;
            // 
            // chsex
            // 
            this.chsex.Text = "品牌";
            // 
            // chbd
            // 
            this.chbd.Text = "类型";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "数量";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "进价";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "总价";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "进货日期";
            this.columnHeader3.Width = 89;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "备注";
            this.columnHeader1.Width = 85;
            // 
            // buttonEx1
            // 
            this.buttonEx1.Location = new Point(76, 3);
            this.buttonEx1.Name = "buttonEx1";
            this.buttonEx1.Size = new Size(56, 23);
            this.buttonEx1.TabIndex = 9;
            this.buttonEx1.Text = "修改";
            this.buttonEx1.UseVisualStyleBackColor = true;
            this.buttonEx1.Click += new EventHandler(this.buttonEx1_Click);
            // 
            // btnQuanBu
            // 
            this.btnQuanBu.Location = new Point(264, 3);
            this.btnQuanBu.Name = "btnQuanBu";
            this.btnQuanBu.Size = new Size(75, 23);
            this.btnQuanBu.TabIndex = 14;
            this.btnQuanBu.Text = "查看全部";
            this.btnQuanBu.UseVisualStyleBackColor = true;
            this.btnQuanBu.Click += new EventHandler(this.btnQuanBu_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new Point(139, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(56, 23);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new Point(424, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(56, 23);
            this.btnPrint.TabIndex = 8;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // btnADD
            // 
            this.btnADD.Location = new Point(13, 3);
            this.btnADD.Name = "btnADD";
            this.btnADD.Size = new Size(56, 23);
            this.btnADD.TabIndex = 3;
            this.btnADD.Text = "添加";
            this.btnADD.UseVisualStyleBackColor = true;
            this.btnADD.Click += new EventHandler(this.btnADD_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.Location = new Point(343, 3);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new Size(75, 23);
            this.btnExcel.TabIndex = 7;
            this.btnExcel.Text = "导出EXCEL";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new EventHandler(this.btnExcel_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new Point(202, 3);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(56, 23);
            this.btnSelect.TabIndex = 6;
            this.btnSelect.Text = "查询";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            // 
            // UCPurchaseList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "UCPurchaseList";
            this.Size = new Size(735, 180);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
