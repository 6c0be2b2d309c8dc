/*
 * A list of saved websites that mirrors batches pushed through MainHandle's WyscOperation event.
 * OnLoad subscribes to the event and then calls MainHandle.QueryWysc, and each batch adds,
 * updates, removes or clears rows on the UI thread. Rows are keyed by the site's WID, and their
 * Tag holds the model object. The context menu opens frmADDHtml to add or edit a site, deletes
 * through MainHandle.RemoveWysc and opens URLs with Process.Start. Edits and deletes don't touch
 * rows directly; the list changes only when the matching event arrives. Disposing the control
 * unsubscribes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
namespace DiectMaketing.UserControls
{
    public class UCHtmlFavoniten : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DiectMaketing.Skin.ListViewEx lveFavoniten;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem shuaxinToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        private Model.Wzscj _model;
        /// <summary>
        /// The sequence number shown in the first column for the next new row.
        /// </summary>
        private int count;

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
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.shuaxinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lveFavoniten = new DiectMaketing.Skin.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.shuaxinToolStripMenuItem,
            this.toolStripSeparator2,
            this.openToolStripMenuItem,
            this.addToolStripMenuItem1,
            this.updateToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(119, 120);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // shuaxinToolStripMenuItem
            // 
            this.shuaxinToolStripMenuItem.Name = "shuaxinToolStripMenuItem";
            this.shuaxinToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.shuaxinToolStripMenuItem.Text = "查看全部";
            this.shuaxinToolStripMenuItem.Click += new System.EventHandler(this.shuaxinToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(115, 6);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.openToolStripMenuItem.Text = "打开网页";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // addToolStripMenuItem1
            // 
            this.addToolStripMenuItem1.Name = "addToolStripMenuItem1";
            this.addToolStripMenuItem1.Size = new System.Drawing.Size(118, 22);
            this.addToolStripMenuItem1.Text = "添加数据";
            this.addToolStripMenuItem1.Click += new System.EventHandler(this.addToolStripMenuItem1_Click);
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.updateToolStripMenuItem.Text = "修改数据";
            this.updateToolStripMenuItem.Click += new System.EventHandler(this.updateToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.deleteToolStripMenuItem.Text = "删除数据";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // lveFavoniten
            // 
            this.lveFavoniten.BackColor = System.Drawing.Color.FromArgb(128, 208, 255);
            this.lveFavoniten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lveFavoniten.ContextMenuStrip = this.contextMenuStrip1;
            this.lveFavoniten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lveFavoniten.FullRowSelect = true;
            this.lveFavoniten.Location = new System.Drawing.Point(0, 0);
            this.lveFavoniten.Name = "lveFavoniten";
            this.lveFavoniten.OwnerDraw = true;
            this.lveFavoniten.RowBackColor = false;
            this.lveFavoniten.Size = new System.Drawing.Size(764, 136);
            this.lveFavoniten.TabIndex = 0;
            this.lveFavoniten.UseCompatibleStateImageBehavior = false;
            this.lveFavoniten.View = System.Windows.Forms.View.Details;
            this.lveFavoniten.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lveFavoniten_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "编号";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "URL";
            this.columnHeader2.Width = 220;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "网站名称";
            this.columnHeader3.Width = 240;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "备注";
            this.columnHeader4.Width = 240;
            // 
            // UCHtmlFavoniten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(128, 208, 255);
            this.Controls.Add(this.lveFavoniten);
            this.DoubleBuffered = true;
            this.Name = "UCHtmlFavoniten";
            this.Size = new System.Drawing.Size(764, 136);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A plain get/set over _model; the list rows are built from event data, not from this
        /// property.
        /// </summary>
        public Model.Wzscj Model
        {
            get
            {
                return _model;
            }
            set
            {
                _model = value;
            }
        }
        public UCHtmlFavoniten()
            : base()
        {
            InitializeComponent();
            Initialize();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            // Starting at 1 makes the first row show "1".
            count = 1;

            contextMenuStrip1.Renderer = new Skin.ProfessionalToolStripRendererEx();
        }
        protected override void OnLoad(EventArgs e)
        {
            // In the designer this returns before base.OnLoad, so no Load event fires and nothing
            // subscribes to MainHandle.
            if (this.DesignMode)
                return;
            base.OnLoad(e);
            // Hooking Disposed pairs the subscription with its removal, so MainHandle stops
            // calling into a disposed control.
            this.Disposed += new EventHandler(UCHtmlFavoniten_Disposed);
            MainHandle.WyscOperation += new WyscOperationEventHandler(MainHandle_WzscOperation);
            // Subscribing first lets the Query batch produced by this call reach the handler.
            MainHandle.QueryWysc();//开始初始资料
        }
        void UCHtmlFavoniten_Disposed(object sender, EventArgs e)
        {
            this.Disposed -= new EventHandler(UCHtmlFavoniten_Disposed);
            MainHandle.WyscOperation -= new WyscOperationEventHandler(MainHandle_WzscOperation);
        }
        private void MainHandle_WzscOperation(List<Model.Wzscj> model, OperationType type)
        {

            // Batches may arrive on a worker thread; BeginInvoke reposts the same call to the UI
            // thread without waiting for it.
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    this.MainHandle_WzscOperation(model, type);
                }));
            else
            {
                // Clear empties the list before the loop, so the batch contents are ignored for
                // that type.
                if (type == OperationType.Clear)
                {
                    this.lveFavoniten.Items.Clear();
                    return;
                }
                // Numbering restarts with every batch; for example, with rows 1 and 2 already
                // shown, an Add batch with one new site shows it as 1.
                count = 1;
                // BeginUpdate and EndUpdate hold off repainting while the whole batch is applied.
                lveFavoniten.BeginUpdate();
                foreach (Model.Wzscj info in model)
                {
                    switch (type)
                    {
                        // Add, Update and Query all go through addWZSC, which inserts or updates
                        // by WID.
                        case OperationType.Add:
                        case OperationType.Update:
                        case OperationType.Query:
                            addWZSC(info);
                            break;
                        // Remove deletes by WID key, and keys not in the list are skipped.
                        case OperationType.Remove:
                            //如果列表视图中，包含当前的win,那么应当移除掉它
                            if (this.lveFavoniten.Items.ContainsKey(info.WID.ToString()))
                                this.lveFavoniten.Items.RemoveByKey(info.WID.ToString());
                            break;
                    }
                }
                lveFavoniten.EndUpdate();
            }

        }
        /// <summary>
        /// An upsert keyed by the WID string. An existing row keeps its number and gets its URL,
        /// site name, remark and Tag replaced; a new row takes the current count, which then
        /// increments. A null model is ignored.
        /// </summary>
        private void addWZSC(Model.Wzscj model)
        {
            if (model != null)
            {

                if (lveFavoniten.Items.ContainsKey(model.WID.ToString()))
                {
                    // Sub-items 1 to 3 follow the URL, site name and remark columns.
                    ListViewItem item = lveFavoniten.Items[model.WID.ToString()];
                    item.SubItems[1].Text = model.Url;
                    item.SubItems[2].Text = model.UrlName;
                    item.SubItems[3].Text = model.Remark;
                    item.Tag = model;
                }
                else
                {
                    ListViewItem item = new ListViewItem();
                    item.Name = model.WID.ToString();
                    item.Text = count.ToString();
                    item.SubItems.Add(model.Url);
                    item.SubItems.Add(model.UrlName);
                    item.SubItems.Add(model.Remark);
                    item.Tag = model;
                    lveFavoniten.Items.Add(item);
                    count++;
                }

            }
        }
        /// <summary>
        /// 右击菜单显示之前更改菜单状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // With exactly one row selected, edit, delete and open are shown; with several, edit
            // and open are hidden. Add is shown whenever something is selected.
            if (lveFavoniten.SelectedItems.Count > 0)
            {
                if (lveFavoniten.SelectedItems.Count == 1)
                {
                    //只允许修改当前选择的，只显示第一修改
                    this.updateToolStripMenuItem.Visible = this.deleteToolStripMenuItem.Visible = this.openToolStripMenuItem.Visible = true;
                }
                else
                {
                    //否则不允许修改只能删除
                    this.updateToolStripMenuItem.Visible = this.openToolStripMenuItem.Visible = false;
                }
                this.addToolStripMenuItem1.Visible = true;

                // Returning here skips the hide-all step below.
                return;
            }
            // With nothing selected, only the three row actions are hidden, and Add keeps its
            // current visibility.
            this.updateToolStripMenuItem.Visible = this.deleteToolStripMenuItem.Visible = this.openToolStripMenuItem.Visible = false;
        }
        /// <summary>
        /// 刷新列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void shuaxinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The list is cleared first so the Query batch rebuilds it with numbering from 1.
            lveFavoniten.Items.Clear();
            MainHandle.QueryWysc();
        }
        /// <summary>
        /// 修改网站收藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void updateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateInfo();
        }
        /// <summary>
        /// 修改网站收藏
        /// </summary>
        private void UpdateInfo()
        {
            // Editing needs exactly one selection; the dialog gets that row's Tag model, and the
            // row itself changes only when an Update batch arrives.
            if (lveFavoniten.SelectedItems.Count == 1)
            {
                Model.Wzscj info = this.lveFavoniten.SelectedItems[0].Tag as Model.Wzscj;

                using (frmADDHtml frmNotes = new frmADDHtml())
                {
                    frmNotes.Model = info;
                    frmNotes.Text = "修改网站收藏";
                    frmNotes.ShowDialog();
                }

            }
        }
        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Opened without a model, so the dialog starts empty; a new row appears only through
            // an Add batch.
            using (frmADDHtml frmNotes = new frmADDHtml())
            {
                frmNotes.ShowDialog();

            }
        }
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lveFavoniten.SelectedItems.Count > 0)
            {
                DialogResult buttonclick = MsgBox.Show("是否定认删除当前共:" + lveFavoniten.SelectedItems.Count + "条记录", "删除提示");
                // Any result other than OK cancels the whole delete.
                if (buttonclick != DialogResult.OK)
                    return;
                foreach (ListViewItem item in lveFavoniten.SelectedItems)
                {
                    Model.Wzscj info = item.Tag as Model.Wzscj;
                    if (info != null)
                    {
                        // Posting each removal means any row removal that RemoveWysc triggers runs
                        // after this loop over SelectedItems has ended.
                        this.BeginInvoke(new MethodInvoker(() =>
                        {
                            MainHandle.RemoveWysc(info);
                        }));
                    }
                }
            }

        }
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenUrl();

        }
        /// <summary>
        /// 打开网页
        /// </summary>
        private void OpenUrl()
        {
            // Every selected row is opened. The menu entry appears only for a single selection,
            // but a double-click arrives here with whatever is selected.
            if (this.lveFavoniten.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in lveFavoniten.SelectedItems)
                {
                    Model.Wzscj info = item.Tag as Model.Wzscj;
                    if (info != null)
                    {
                        // Process.Start passes the URL string to the shell, which opens it in the
                        // default handler.
                        Process.Start(info.Url);
                    }
                }
            }
        }
        private void lveFavoniten_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //双击时 执行的方法：
            OpenUrl();
        }

    }
}
