namespace DiectMaketing.UserControls
{
    partial class UCBirthday
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lvList = new DiectMaketing.Skin.ListViewEx();
            this.clhCName = new System.Windows.Forms.ColumnHeader();
            this.clhsex = new System.Windows.Forms.ColumnHeader();
            this.clhBirthday = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sendSMSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnQuanBu = new DiectMaketing.Skin.ButtonEx();
            this.btnmessage = new DiectMaketing.Skin.ButtonEx();
            this.btnPrint = new DiectMaketing.Skin.ButtonEx();
            this.btnExcel = new DiectMaketing.Skin.ButtonEx();
            this.btnSelect = new DiectMaketing.Skin.ButtonEx();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(128, 208, 255);
            this.groupBox1.Controls.Add(this.lvList);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(779, 183);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "三天内生日人员";
            // 
            // lvList
            // 
            this.lvList.BackColor = System.Drawing.Color.FromArgb(128, 208, 255);
            this.lvList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clhCName,
            this.clhsex,
            this.clhBirthday,
            this.columnHeader4,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader5});
            this.lvList.ContextMenuStrip = this.contextMenuStrip1;
            this.lvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvList.FullRowSelect = true;
            this.lvList.Location = new System.Drawing.Point(3, 46);
            this.lvList.Name = "lvList";
            this.lvList.OwnerDraw = true;
            this.lvList.RowBackColor = false;
            this.lvList.Size = new System.Drawing.Size(773, 134);
            this.lvList.TabIndex = 3;
            this.lvList.UseCompatibleStateImageBehavior = false;
            this.lvList.View = System.Windows.Forms.View.Details;
            this.lvList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvList_MouseDoubleClick);
            // 
            // clhCName
            // 
            this.clhCName.Text = "客户名称";
            this.clhCName.Width = 86;
            // 
            // clhsex
            // 
            this.clhsex.Text = "性别";
            // 
            // clhBirthday
            // 
            this.clhBirthday.Text = "生日";
            this.clhBirthday.Width = 103;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "手机号码";
            this.columnHeader4.Width = 118;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "父亲生日";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "母亲生日";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "配偶生日";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "孩子生日";
            this.columnHeader5.Width = 100;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sendSMSToolStripMenuItem,
            this.printsToolStripMenuItem,
            this.printToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(143, 70);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // sendSMSToolStripMenuItem
            // 
            this.sendSMSToolStripMenuItem.Name = "sendSMSToolStripMenuItem";
            this.sendSMSToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.sendSMSToolStripMenuItem.Text = "短信祝福";
            this.sendSMSToolStripMenuItem.Click += new System.EventHandler(this.sendSMSToolStripMenuItem_Click);
            // 
            // printsToolStripMenuItem
            // 
            this.printsToolStripMenuItem.Name = "printsToolStripMenuItem";
            this.printsToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.printsToolStripMenuItem.Text = "导出生日人员";
            this.printsToolStripMenuItem.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.printToolStripMenuItem.Text = "打印";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(773, 29);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(128, 208, 255);
            this.panel2.Controls.Add(this.btnQuanBu);
            this.panel2.Controls.Add(this.btnmessage);
            this.panel2.Controls.Add(this.btnPrint);
            this.panel2.Controls.Add(this.btnExcel);
            this.panel2.Controls.Add(this.btnSelect);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(773, 29);
            this.panel2.TabIndex = 17;
            // 
            // btnQuanBu
            // 
            this.btnQuanBu.Location = new System.Drawing.Point(62, 3);
            this.btnQuanBu.Name = "btnQuanBu";
            this.btnQuanBu.Size = new System.Drawing.Size(75, 23);
            this.btnQuanBu.TabIndex = 10;
            this.btnQuanBu.Text = "查看全部";
            this.btnQuanBu.UseVisualStyleBackColor = true;
            this.btnQuanBu.Click += new System.EventHandler(this.btnQuanBu_Click);
            // 
            // btnmessage
            // 
            this.btnmessage.Location = new System.Drawing.Point(291, 4);
            this.btnmessage.Name = "btnmessage";
            this.btnmessage.Size = new System.Drawing.Size(75, 23);
            this.btnmessage.TabIndex = 9;
            this.btnmessage.Text = "短信祝福";
            this.btnmessage.UseVisualStyleBackColor = true;
            this.btnmessage.Click += new System.EventHandler(this.btnmessage_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(234, 4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(52, 23);
            this.btnPrint.TabIndex = 8;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.Location = new System.Drawing.Point(143, 3);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(84, 23);
            this.btnExcel.TabIndex = 7;
            this.btnExcel.Text = "导出生日人员";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(3, 3);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(52, 23);
            this.btnSelect.TabIndex = 6;
            this.btnSelect.Text = "查询";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xls";
            this.saveFileDialog1.Filter = "Excel文档(*.xls)|*.xls";
            // 
            // UCBirthday
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Name = "UCBirthday";
            this.Size = new System.Drawing.Size(779, 183);
            this.groupBox1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private DiectMaketing.Skin.ButtonEx btnQuanBu;
        private DiectMaketing.Skin.ButtonEx btnmessage;
        private DiectMaketing.Skin.ButtonEx btnPrint;
        private DiectMaketing.Skin.ButtonEx btnExcel;
        private DiectMaketing.Skin.ButtonEx btnSelect;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem sendSMSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DiectMaketing.Skin.ListViewEx lvList;
        private System.Windows.Forms.ColumnHeader clhCName;
        private System.Windows.Forms.ColumnHeader clhsex;
        private System.Windows.Forms.ColumnHeader clhBirthday;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader5;
    }
}
