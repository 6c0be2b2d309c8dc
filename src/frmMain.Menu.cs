/*
 * Docks the menu, the scrolling notice and a ucminfo control into the top, scroll and bottom
 * panels of the main form. The menu's SendSMS event opens the SMS page.
 */
using System;
using System.Windows.Forms;
using DiectMaketing.UserControls;

namespace DiectMaketing
{
    partial class frmMain
    {
        /// <summary>
        /// 菜单、滚屏公告与底部链接栏
        /// </summary>
        partial void InitMenu()
        {
            UCMenu menu = new UCMenu();
            menu.Dock = DockStyle.Left;
            menu.SendSMS += new EventHandler(menu_SendSMS);
            panelTop.Controls.Add(menu);

            UCScroll scroll = new UCScroll();
            scroll.Dock = DockStyle.Fill;
            panelScroll.Controls.Add(scroll);

            ucminfo info = new ucminfo();
            info.Dock = DockStyle.Fill;
            panelBottom.Controls.Add(info);
        }

        private void menu_SendSMS(object sender, EventArgs e)
        {
            // Null means no numbers are preselected on the SMS page.
            ShowSms(null);
        }
    }
}
