using System;
using System.Windows.Forms;
using DiectMaketing.UserControls;

namespace DiectMaketing
{
    partial class frmMain
    {
        /// <summary>
        /// 滚屏公告与底部链接栏
        /// </summary>
        partial void InitMenu()
        {
            UCScroll scroll = new UCScroll();
            scroll.Dock = DockStyle.Fill;
            panelScroll.Controls.Add(scroll);

            ucminfo info = new ucminfo();
            info.Dock = DockStyle.Fill;
            panelBottom.Controls.Add(info);
        }
    }
}
