/*
 * Shows a single button labelled 菜单 that opens a themed context menu of utility commands. A left
 * click on the button pops the menu up under the pointer, and a right click on the button or the
 * control opens the same strip. Items do one of four things: raise StartUpdate or SendSMS for the
 * host, start external programs, open modal dialogs, or call static MainHandle methods that
 * refresh or clear stored data. InitializeComponent must run before anything touches the menu,
 * because it creates every item and wires each Click handler.
 */
using DiectMaketing.Skin;
using System;
using System.Windows.Forms;

namespace DiectMaketing.UserControls
{
    public class UCMenu : UserControl
    {
        private System.ComponentModel.IContainer components;
        private ButtonEx buttonEx1;
        /// <summary>
        /// Created with the components container, so Dispose releases it along with that container.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem zaixianshengjiToolStripMenuItem;
        private ToolStripMenuItem jisuanqiToolStripMenuItem1;
        private ToolStripMenuItem luyinToolStripMenuItem;
        private ToolStripMenuItem shujuchushihuaToolStripMenuItem;
        private ToolStripMenuItem duanxinqunfaToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem wyscjToolStripMenuItem;
        private ToolStripMenuItem tishijinglinToolStripMenuItem;
        private ToolStripMenuItem cliToolStripMenuItem;
        private ToolStripMenuItem productinfoToolStripMenuItem;
        private ToolStripMenuItem daoritishiToolStripMenuItem;
        private ToolStripMenuItem jinxiaochuToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem2;

        /// <summary>
        /// Raised with a null sender and null arguments, so handlers must not read either.
        /// </summary>
        public event EventHandler SendSMS;

        public UCMenu()
        {
            InitializeComponent();
            // Has to follow InitializeComponent, because contextMenuStrip1 is still null until
            // that call creates it.
            this.contextMenuStrip1.Renderer = new ProfessionalToolStripRendererEx();
        }
        public event EventHandler StartUpdate;

        private void zaixianshengjiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When nothing has subscribed, the menu item does nothing.
            if (StartUpdate != null)
            {
                StartUpdate(null, null);
            }
        }

        private void jisuanqiToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Process.Start resolves the bare executable name through the system search path. If
            // the file cannot be started, the exception is not caught here.
            System.Diagnostics.Process.Start("calc.exe");
        }

        private void luyinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("sndrec32.exe");
        }

        private void shujuchushihuaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Data is cleared only on OK. Cancel or closing the box leaves everything as it was.
            // The success message appears once QuanBuClear returns without throwing.
            DialogResult dr = MsgBox.Show("此操作将清空所有数据，建议先做好原有数据备份。请确认是否初始化所有数据", "提示", MessageBoxButtons.OKCancel);

            if (dr == DialogResult.OK)
            {
                MainHandle.QuanBuClear();
                MsgBox.Show("初始化数据成功", "提示");
            }
        }

        /// <summary>
        /// Wired to toolStripMenuItem2, the item numbered 4 in the menu.
        /// </summary>
        private void shuaxintoolStripMenuItem2_Click(object sender, EventArgs e)
        {
            MainHandle.ShuaXin();
            MsgBox.Show("刷新成功", "提示");
        }

        private void duanxinqunfaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SendSMS != null)
            {
                SendSMS(null, null);
            }
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The shell passes the address to whatever handler is registered for it.
            System.Diagnostics.Process.Start("http://www.vendor.example/soft/帮助.doc");
        }

        private void zaixianyanshiToolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
        }

        private void buttonEx1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // e.X and e.Y are relative to the clicked button, so the menu opens at the
                // pointer. Right clicks need no code because the button's ContextMenuStrip
                // property already points at this strip.
                this.contextMenuStrip1.Show((Button)sender, new System.Drawing.Point(e.X, e.Y));
            }
        }

        private void wyscjToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes, and the using block then disposes it.
            using (frmwangyeshoucj dem = new frmwangyeshoucj())
            {
                dem.ShowDialog();
            }
        }

        private void tishijinglinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (frmTreeAlert dem = new frmTreeAlert())
            {
                dem.ShowDialog();
            }
        }

        private void productinfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same confirm-then-clear pattern as full initialization, but limited to product data
            // through ProductClear.
            DialogResult dr = MsgBox.Show("此操作将清空产品模块所有数据，建议先做好原有数据备份。请确认是否初始化所有数据", "提示", MessageBoxButtons.OKCancel);

            if (dr == DialogResult.OK)
            {
                MainHandle.ProductClear();
                MsgBox.Show("初始化数据成功", "提示");
            }
        }

        private void cliToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dr = MsgBox.Show("此操作将清空客户模块所有数据，建议先做好原有数据备份。请确认是否初始化所有数据", "提示", MessageBoxButtons.OKCancel);

            if (dr == DialogResult.OK)
            {
                MainHandle.ClineClear();
                MsgBox.Show("初始化数据成功", "提示");
            }
        }

        private void daoritishiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dr = MsgBox.Show("此操作将清空提示模块所有数据，建议先做好原有数据备份。请确认是否初始化所有数据", "提示", MessageBoxButtons.OKCancel);

            if (dr == DialogResult.OK)
            {
                MainHandle.DayClear();
                MsgBox.Show("初始化数据成功", "提示");
            }
        }

        private void jinxiaochuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dr = MsgBox.Show("此操作将清空进销存模块所有数据，建议先做好原有数据备份。请确认是否初始化所有数据", "提示", MessageBoxButtons.OKCancel);

            if (dr == DialogResult.OK)
            {
                MainHandle.JXCClear();
                MsgBox.Show("初始化数据成功", "提示");
            }
        }

        /// <summary>
        /// Disposing components also disposes contextMenuStrip1, because that strip was created
        /// inside the container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The array order in AddRange sets the display order, which matches the numbers in the
        /// item texts. SuspendLayout and ResumeLayout batch the layout work until every property
        /// has been set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zaixianshengjiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jisuanqiToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.luyinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.shujuchushihuaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productinfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jinxiaochuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cliToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.daoritishiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.duanxinqunfaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tishijinglinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wyscjToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonEx1 = new DiectMaketing.Skin.ButtonEx();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zaixianshengjiToolStripMenuItem,
            this.jisuanqiToolStripMenuItem1,
            this.luyinToolStripMenuItem,
            this.toolStripMenuItem2,
            this.shujuchushihuaToolStripMenuItem,
            this.productinfoToolStripMenuItem,
            this.jinxiaochuToolStripMenuItem,
            this.cliToolStripMenuItem,
            this.daoritishiToolStripMenuItem,
            this.duanxinqunfaToolStripMenuItem,
            this.tishijinglinToolStripMenuItem,
            this.wyscjToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(191, 312);
            // 
            // zaixianshengjiToolStripMenuItem
            // 
            this.zaixianshengjiToolStripMenuItem.Name = "zaixianshengjiToolStripMenuItem";
            this.zaixianshengjiToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.zaixianshengjiToolStripMenuItem.Text = "1.在线升级";
            this.zaixianshengjiToolStripMenuItem.Click += new System.EventHandler(this.zaixianshengjiToolStripMenuItem_Click);
            // 
            // jisuanqiToolStripMenuItem1
            // 
            this.jisuanqiToolStripMenuItem1.Name = "jisuanqiToolStripMenuItem1";
            this.jisuanqiToolStripMenuItem1.Size = new System.Drawing.Size(190, 22);
            this.jisuanqiToolStripMenuItem1.Text = "2.计算器";
            this.jisuanqiToolStripMenuItem1.Click += new System.EventHandler(this.jisuanqiToolStripMenuItem1_Click);
            // 
            // luyinToolStripMenuItem
            // 
            this.luyinToolStripMenuItem.Name = "luyinToolStripMenuItem";
            this.luyinToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.luyinToolStripMenuItem.Text = "3.录音";
            this.luyinToolStripMenuItem.Click += new System.EventHandler(this.luyinToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(190, 22);
            this.toolStripMenuItem2.Text = "4.刷新所有的数据";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.shuaxintoolStripMenuItem2_Click);
            // 
            // shujuchushihuaToolStripMenuItem
            // 
            this.shujuchushihuaToolStripMenuItem.Name = "shujuchushihuaToolStripMenuItem";
            this.shujuchushihuaToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.shujuchushihuaToolStripMenuItem.Text = "5.初始化所有数据";
            this.shujuchushihuaToolStripMenuItem.Click += new System.EventHandler(this.shujuchushihuaToolStripMenuItem_Click);
            // 
            // productinfoToolStripMenuItem
            // 
            this.productinfoToolStripMenuItem.Name = "productinfoToolStripMenuItem";
            this.productinfoToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.productinfoToolStripMenuItem.Text = "6.初始化产品数据";
            this.productinfoToolStripMenuItem.Click += new System.EventHandler(this.productinfoToolStripMenuItem_Click);
            // 
            // jinxiaochuToolStripMenuItem
            // 
            this.jinxiaochuToolStripMenuItem.Name = "jinxiaochuToolStripMenuItem";
            this.jinxiaochuToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.jinxiaochuToolStripMenuItem.Text = "7.初始化进销存数据";
            this.jinxiaochuToolStripMenuItem.Click += new System.EventHandler(this.jinxiaochuToolStripMenuItem_Click);
            // 
            // cliToolStripMenuItem
            // 
            this.cliToolStripMenuItem.Name = "cliToolStripMenuItem";
            this.cliToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.cliToolStripMenuItem.Text = "8.初始化客户信息数据";
            this.cliToolStripMenuItem.Click += new System.EventHandler(this.cliToolStripMenuItem_Click);
            // 
            // daoritishiToolStripMenuItem
            // 
            this.daoritishiToolStripMenuItem.Name = "daoritishiToolStripMenuItem";
            this.daoritishiToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.daoritishiToolStripMenuItem.Text = "9.初始化提示数据";
            this.daoritishiToolStripMenuItem.Click += new System.EventHandler(this.daoritishiToolStripMenuItem_Click);
            // 
            // duanxinqunfaToolStripMenuItem
            // 
            this.duanxinqunfaToolStripMenuItem.Name = "duanxinqunfaToolStripMenuItem";
            this.duanxinqunfaToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.duanxinqunfaToolStripMenuItem.Text = "10.短信群发";
            this.duanxinqunfaToolStripMenuItem.Click += new System.EventHandler(this.duanxinqunfaToolStripMenuItem_Click);
            // 
            // tishijinglinToolStripMenuItem
            // 
            this.tishijinglinToolStripMenuItem.Name = "tishijinglinToolStripMenuItem";
            this.tishijinglinToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.tishijinglinToolStripMenuItem.Text = "11.提示精灵";
            this.tishijinglinToolStripMenuItem.Click += new System.EventHandler(this.tishijinglinToolStripMenuItem_Click);
            // 
            // wyscjToolStripMenuItem
            // 
            this.wyscjToolStripMenuItem.Name = "wyscjToolStripMenuItem";
            this.wyscjToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.wyscjToolStripMenuItem.Text = "12.网页收藏夹";
            this.wyscjToolStripMenuItem.Click += new System.EventHandler(this.wyscjToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.helpToolStripMenuItem.Text = "13.帮助";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // buttonEx1
            // 
            this.buttonEx1.ContextMenuStrip = this.contextMenuStrip1;
            this.buttonEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonEx1.Location = new System.Drawing.Point(0, 0);
            this.buttonEx1.Name = "buttonEx1";
            this.buttonEx1.Size = new System.Drawing.Size(85, 31);
            this.buttonEx1.TabIndex = 0;
            this.buttonEx1.Text = "菜单";
            this.buttonEx1.UseVisualStyleBackColor = true;
            this.buttonEx1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonEx1_MouseDown);
            // 
            // UCMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(128, 208, 255);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.buttonEx1);
            this.Name = "UCMenu";
            this.Size = new System.Drawing.Size(85, 31);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
