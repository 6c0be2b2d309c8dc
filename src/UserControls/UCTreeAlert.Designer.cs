namespace DiectMaketing.UserControls
{
    partial class UCTreeAlert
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
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("本日提示");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("明天提示");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("后天提示");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("昨天提示");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("本月提示");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("下月提示");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCTreeAlert));
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(208)))), ((int)(((byte)(255)))));
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.ItemHeight = 23;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            treeNode1.ImageKey = "2.ico";
            treeNode1.Name = "tntoday";
            treeNode1.Text = "本日提示";
            treeNode2.ImageKey = "Folder.ico";
            treeNode2.Name = "tnTomorrow";
            treeNode2.Text = "明天提示";
            treeNode3.ImageKey = "Folder.ico";
            treeNode3.Name = "tnafTomorrow";
            treeNode3.Text = "后天提示";
            treeNode4.ImageKey = "Folder.ico";
            treeNode4.Name = "tnYesterday";
            treeNode4.Text = "昨天提示";
            treeNode5.ImageKey = "Folder.ico";
            treeNode5.Name = "tnmonth";
            treeNode5.Text = "本月提示";
            treeNode6.ImageKey = "Folder.ico";
            treeNode6.Name = "tnnextmonth";
            treeNode6.Text = "下月提示";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6});
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.ShowLines = false;
            this.treeView1.ShowPlusMinus = false;
            this.treeView1.ShowRootLines = false;
            this.treeView1.Size = new System.Drawing.Size(250, 345);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCollapse);
            this.treeView1.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterExpand);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "2.ico");
            this.imageList1.Images.SetKeyName(1, "1.ico");
            this.imageList1.Images.SetKeyName(2, "Library.ico");
            this.imageList1.Images.SetKeyName(3, "Documents.ico");
            this.imageList1.Images.SetKeyName(4, "SimsXP.ico");
            this.imageList1.Images.SetKeyName(5, "Applications.ico");
            // 
            // UCTreeAlert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView1);
            this.Name = "UCTreeAlert";
            this.Size = new System.Drawing.Size(250, 345);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ImageList imageList1;
    }
}
