/*
 * Main window that plugs each feature area into its tab control and toolbar. The constructor
 * builds the designer controls, then calls each partial Init method in a fixed order, and pages
 * and commands appear in that order. AddPage and AddCommand are the helpers those parts use to put
 * a filling control on a new tab or a button on the toolstrip. Loading re-lays out the toolbar and
 * then calls MainHandle.ShuaXin.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DiectMaketing
{
    /// <summary>
    /// 主窗体：菜单、滚动公告、客户树、各功能页与链接栏。各部分在 frmMain.*.cs 中接入。
    /// </summary>
    public partial class frmMain : Form
    {
        public frmMain()
        {
            // The Init parts add to tabPages, tsCommands and the panels, so these must exist
            // before any Init call runs.
            InitializeComponent();
            InitClients();
            InitFollowUps();
            InitDaily();
            InitProducts();
            InitMenu();
            InitAccount();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The commands were laid out at the designed width, before the window took its size.
            tsCommands.PerformLayout();
            MainHandle.ShuaXin();
        }

        partial void InitClients();

        partial void InitFollowUps();

        partial void InitDaily();

        partial void InitProducts();

        partial void InitMenu();

        partial void InitAccount();

        /// <summary>
        /// 显示短信群发页，phones 为要发送的号码（可为 null）
        /// </summary>
        partial void ShowSms(List<string> phones);

        /// <summary>
        /// 添加功能页
        /// </summary>
        internal TabPage AddPage(string text, Control control)
        {
            TabPage page = new TabPage(text);
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            tabPages.TabPages.Add(page);
            return page;
        }

        /// <summary>
        /// 添加工具栏命令
        /// </summary>
        internal ToolStripButton AddCommand(string text, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton(text);
            button.Click += click;
            tsCommands.Items.Add(button);
            return button;
        }
    }
}
