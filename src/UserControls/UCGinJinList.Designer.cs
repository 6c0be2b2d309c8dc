namespace DiectMaketing.UserControls
{
    partial class UCGinJinList
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.addclientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.gjxqToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectgenjinxjToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.daochuEXCELToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pirntToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lvwList = new DiectMaketing.Skin.ListViewEx();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.clhID = new System.Windows.Forms.ColumnHeader();
            this.chBrand = new System.Windows.Forms.ColumnHeader();
            this.clhproductType = new System.Windows.Forms.ColumnHeader();
            this.clhPricing = new System.Windows.Forms.ColumnHeader();
            this.clhPoints = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonEx1 = new DiectMaketing.Skin.ButtonEx();
            this.buttonEx2 = new DiectMaketing.Skin.ButtonEx();
            this.btnDelete = new DiectMaketing.Skin.ButtonEx();
            this.btnPrint = new DiectMaketing.Skin.ButtonEx();
            this.btnADD = new DiectMaketing.Skin.ButtonEx();
            this.btnExcel = new DiectMaketing.Skin.ButtonEx();
            this.btnUpdate = new DiectMaketing.Skin.ButtonEx();
            this.btnQuanBu = new DiectMaketing.Skin.ButtonEx();
            this.contextMenuStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xls";
            this.saveFileDialog1.Filter = "Excel文档(*.xls)|*.xls";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator2,
            this.addclientToolStripMenuItem,
            this.updateToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator1,
            this.gjxqToolStripMenuItem,
            this.selectgenjinxjToolStripMenuItem,
            this.toolStripSeparator3,
            this.toolStripMenuItem3,
            this.toolStripMenuItem2,
            this.toolStripSeparator4,
            this.daochuEXCELToolStripMenuItem,
            this.pirntToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 270);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem1.Text = "查看全部";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // addclientToolStripMenuItem
            // 
            this.addclientToolStripMenuItem.Name = "addclientToolStripMenuItem";
            this.addclientToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.addclientToolStripMenuItem.Text = "添加跟进";
            this.addclientToolStripMenuItem.Click += new System.EventHandler(this.addclientToolStripMenuItem_Click);
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.updateToolStripMenuItem.Text = "查看修改";
            this.updateToolStripMenuItem.Visible = false;
            this.updateToolStripMenuItem.Click += new System.EventHandler(this.updateToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.deleteToolStripMenuItem.Text = "删除跟进";
            this.deleteToolStripMenuItem.Visible = false;
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // gjxqToolStripMenuItem
            // 
            this.gjxqToolStripMenuItem.Name = "gjxqToolStripMenuItem";
            this.gjxqToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.gjxqToolStripMenuItem.Text = "添加详情";
            this.gjxqToolStripMenuItem.Click += new System.EventHandler(this.gjxqToolStripMenuItem_Click);
            // 
            // selectgenjinxjToolStripMenuItem
            // 
            this.selectgenjinxjToolStripMenuItem.Name = "selectgenjinxjToolStripMenuItem";
            this.selectgenjinxjToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.selectgenjinxjToolStripMenuItem.Text = "查看详情";
            this.selectgenjinxjToolStripMenuItem.Click += new System.EventHandler(this.selectgenjinxjToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(149, 6);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem3.Text = "短信群发";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem2.Text = "客户资料";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(149, 6);
            // 
            // daochuEXCELToolStripMenuItem
            // 
            this.daochuEXCELToolStripMenuItem.Name = "daochuEXCELToolStripMenuItem";
            this.daochuEXCELToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.daochuEXCELToolStripMenuItem.Text = "导出EXCEL";
            this.daochuEXCELToolStripMenuItem.Click += new System.EventHandler(this.daochuEXCELToolStripMenuItem_Click);
            // 
            // pirntToolStripMenuItem
            // 
            this.pirntToolStripMenuItem.Name = "pirntToolStripMenuItem";
            this.pirntToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.pirntToolStripMenuItem.Text = "打印";
            this.pirntToolStripMenuItem.Click += new System.EventHandler(this.pirntToolStripMenuItem_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lvwList);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 29);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(636, 179);
            this.panel2.TabIndex = 13;
            // 
            // lvwList
            // 
            this.lvwList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.lvwList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.clhID,
            this.chBrand,
            this.clhproductType,
            this.clhPricing,
            this.clhPoints});
            this.lvwList.ContextMenuStrip = this.contextMenuStrip1;
            this.lvwList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwList.FullRowSelect = true;
            this.lvwList.Location = new System.Drawing.Point(0, 0);
            this.lvwList.Name = "lvwList";
            this.lvwList.OwnerDraw = true;
            this.lvwList.RowBackColor = false;
            this.lvwList.Size = new System.Drawing.Size(636, 179);
            this.lvwList.TabIndex = 2;
            this.lvwList.UseCompatibleStateImageBehavior = false;
            this.lvwList.View = System.Windows.Forms.View.Details;
            this.lvwList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvwList_MouseDoubleClick_1);
            // 
            // chName
            // 
            this.chName.Text = "人员名称";
            this.chName.Width = 74;
            // 
            // clhID
            // 
            this.clhID.Text = "跟进时间";
            this.clhID.Width = 67;
            // 
            // chBrand
            // 
            this.chBrand.Text = "跟进原因";
            this.chBrand.Width = 69;
            // 
            // clhproductType
            // 
            this.clhproductType.Text = "预计跟进次数";
            this.clhproductType.Width = 106;
            // 
            // clhPricing
            // 
            this.clhPricing.Text = "跟进标识";
            this.clhPricing.Width = 83;
            // 
            // clhPoints
            // 
            this.clhPoints.Text = "心得总结";
            this.clhPoints.Width = 190;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.panel1.Controls.Add(this.buttonEx1);
            this.panel1.Controls.Add(this.buttonEx2);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.btnADD);
            this.panel1.Controls.Add(this.btnExcel);
            this.panel1.Controls.Add(this.btnUpdate);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(636, 29);
            this.panel1.TabIndex = 12;
            // 
            // buttonEx1
            // 
            this.buttonEx1.Location = new System.Drawing.Point(399, 3);
            this.buttonEx1.Name = "buttonEx1";
            this.buttonEx1.Size = new System.Drawing.Size(75, 23);
            this.buttonEx1.TabIndex = 10;
            this.buttonEx1.Text = "查看详情";
            this.buttonEx1.UseVisualStyleBackColor = true;
            this.buttonEx1.Click += new System.EventHandler(this.buttonEx1_Click);
            // 
            // buttonEx2
            // 
            this.buttonEx2.Location = new System.Drawing.Point(321, 3);
            this.buttonEx2.Name = "buttonEx2";
            this.buttonEx2.Size = new System.Drawing.Size(75, 23);
            this.buttonEx2.TabIndex = 9;
            this.buttonEx2.Text = "添加详情";
            this.buttonEx2.UseVisualStyleBackColor = true;
            this.buttonEx2.Click += new System.EventHandler(this.buttonEx2_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(165, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "删除跟进";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(555, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 8;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnADD
            // 
            this.btnADD.Location = new System.Drawing.Point(87, 3);
            this.btnADD.Name = "btnADD";
            this.btnADD.Size = new System.Drawing.Size(75, 23);
            this.btnADD.TabIndex = 3;
            this.btnADD.Text = "添加跟进";
            this.btnADD.UseVisualStyleBackColor = true;
            this.btnADD.Click += new System.EventHandler(this.btnADD_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.Location = new System.Drawing.Point(477, 3);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(75, 23);
            this.btnExcel.TabIndex = 7;
            this.btnExcel.Text = "导出EXCEL";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(243, 3);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 5;
            this.btnUpdate.Text = "修改跟进";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnQuanBu
            // 
            this.btnQuanBu.Location = new System.Drawing.Point(8, 3);
            this.btnQuanBu.Name = "btnQuanBu";
            this.btnQuanBu.Size = new System.Drawing.Size(75, 23);
            this.btnQuanBu.TabIndex = 14;
            this.btnQuanBu.Text = "查看全部";
            this.btnQuanBu.UseVisualStyleBackColor = true;
            this.btnQuanBu.Click += new System.EventHandler(this.btnQuanBu_Click);
            // 
            // UCGinJinList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.btnQuanBu);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "UCGinJinList";
            this.Size = new System.Drawing.Size(636, 208);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem addclientToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem gjxqToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectgenjinxjToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem daochuEXCELToolStripMenuItem;
        private System.Windows.Forms.Panel panel2;
        private Skin.ListViewEx lvwList;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader clhID;
        private System.Windows.Forms.ColumnHeader chBrand;
        private System.Windows.Forms.ColumnHeader clhproductType;
        private System.Windows.Forms.ColumnHeader clhPricing;
        private System.Windows.Forms.ColumnHeader clhPoints;
        private Skin.ButtonEx btnUpdate;
        private Skin.ButtonEx btnExcel;
        private Skin.ButtonEx btnADD;
        private Skin.ButtonEx btnPrint;
        private Skin.ButtonEx btnDelete;
        private Skin.ButtonEx buttonEx2;
        private Skin.ButtonEx buttonEx1;
        private Skin.ButtonEx btnQuanBu;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem pirntToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
    }
}
