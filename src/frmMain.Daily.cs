/*
 * Adds the day-prompt, planned-target and meeting-query commands plus a meeting-record list tab,
 * and keeps that list in step with MainHandle's ConferenceOperation event. The list is filled only
 * by the event handler. The query dialog just switches to the tab on OK, and the handler is
 * detached when the form is disposed.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DiectMaketing.Model;

namespace DiectMaketing
{
    partial class frmMain
    {
        private ListView lvwConference;

        /// <summary>
        /// 日提示、计划指标与会议记录查询
        /// </summary>
        partial void InitDaily()
        {
            AddCommand("日提示", (sender, e) =>
            {
                using (frmDayPrompting form = new frmDayPrompting())
                {
                    form.ShowDialog(this);
                }
            });
            AddCommand("计划指标", (sender, e) =>
            {
                using (frmPlannedTarget form = new frmPlannedTarget())
                {
                    form.ShowDialog(this);
                }
            });
            lvwConference = new ListView();
            lvwConference.View = View.Details;
            lvwConference.FullRowSelect = true;
            // Six columns, each 120 wide, in the same order as the subitems the handler adds.
            foreach (string column in new[] { "会议时间", "未完成事项", "收获", "大致事件", "分析", "补救措施" })
            {
                lvwConference.Columns.Add(column, 120);
            }
            TabPage page = AddPage("会议记录", lvwConference);
            AddCommand("会议记录查询", (sender, e) =>
            {
                using (frmSelectConference form = new frmSelectConference())
                {
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        tabPages.SelectedTab = page;
                    }
                }
            });
            MainHandle.ConferenceOperation += MainHandle_ConferenceOperation;
            Disposed += (sender, e) => MainHandle.ConferenceOperation -= MainHandle_ConferenceOperation;
        }

        /// <summary>
        /// 会议记录列表：查询结果替换列表，添加、修改、删除逐条更新
        /// </summary>
        void MainHandle_ConferenceOperation(List<Conference> model, OperationType type)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the update without waiting, unlike the client-tree handlers,
                // which use Invoke.
                BeginInvoke(new MethodInvoker(() => MainHandle_ConferenceOperation(model, type)));
                return;
            }
            // Query and Clear empty the list first, so a Clear with a null model leaves it empty.
            if (type == OperationType.Query || type == OperationType.Clear)
            {
                lvwConference.Items.Clear();
            }
            if (model == null)
            {
                return;
            }
            foreach (Conference m in model)
            {
                // Rows are keyed by ConferenceID. Removing by key first makes Add and Update
                // replace a row instead of duplicating it, and Remove stops after this step. For
                // example, updating meeting 12 removes row "12" and appends it again at the end.
                lvwConference.Items.RemoveByKey(m.ConferenceID.ToString());
                if (type != OperationType.Remove)
                {
                    // Only the date is shown; the time of day is dropped.
                    ListViewItem item = lvwConference.Items.Add(m.ConferenceID.ToString(), m.DataTimes.ToString("yyyy-MM-dd"), -1);
                    item.SubItems.AddRange(new[] { m.ThingsUndone, m.Harvest, m.InTheRoughEvent, m.Analyzed, m.RemedialMeasure });
                    item.Tag = m;
                }
            }
        }
    }
}
