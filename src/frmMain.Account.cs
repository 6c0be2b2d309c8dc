/*
 * Adds the SMS broadcast and change-password tabs to the main form, opens a modeless login window
 * once the form is shown, and lets other code jump to the SMS tab with a phone list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DiectMaketing.UserControls;

namespace DiectMaketing
{
    public partial class frmMain
    {
        private USSend ussend;
        private TabPage pageSms;

        /// <summary>
        /// 修改密码页、短信群发页；窗体显示后打开登录框(不阻塞主窗体，未登录也可继续使用)
        /// </summary>
        partial void InitAccount()
        {
            ussend = new USSend();
            pageSms = AddPage("短信群发", ussend);
            AddPage("修改密码", new UCChangePassWord());
            Shown += delegate { new frmLogin().Show(this); };
        }

        partial void ShowSms(List<string> phones)
        {
            tabPages.SelectedTab = pageSms;
            // A null list only switches tabs.
            if (phones != null)
            {
                ussend.AddPhone(phones);
            }
        }
    }
}
