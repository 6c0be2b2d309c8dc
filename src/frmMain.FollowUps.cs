/*
 * Adds the follow-up tab to the main form, plus a date picker on the toolbar that filters it by
 * day. Picking a date switches to that tab, turns on filtering and sets the list's Day.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DiectMaketing.UserControls;

namespace DiectMaketing
{
    partial class frmMain
    {
        /// <summary>
        /// 跟进管理页；工具栏上的日期按日筛选跟进
        /// </summary>
        partial void InitFollowUps()
        {
            UCGinJinList list = new UCGinJinList();
            list.Day = DateTime.Today;
            // BeginInvoke queues OnLoadData to run after the Load handler has returned, not inside
            // it.
            list.Load += (sender, e) => list.BeginInvoke(new MethodInvoker(list.OnLoadData));
            // The list raises SendSMS with its phone list passed as the sender, so the cast takes
            // the numbers from it.
            list.SendSMS += (sender, e) => ShowSms((List<string>)sender);
            TabPage page = AddPage("跟进管理", list);
            DateTimePicker day = new DateTimePicker();
            day.Format = DateTimePickerFormat.Short;
            day.Width = 110;
            day.ValueChanged += (sender, e) =>
            {
                tabPages.SelectedTab = page;
                list.Filtering = true;
                list.Day = day.Value.Date;
            };
            tsCommands.Items.Add(new ToolStripLabel("跟进日期"));
            tsCommands.Items.Add(new ToolStripControlHost(day));
        }
    }
}
