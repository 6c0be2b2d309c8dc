/*
 * Exercises reminders, the reminder tree, monthly targets and the meeting-record search through
 * their dialogs. It reaches controls with Ui.Field and reads results back from the database or
 * from MainHandle's caches. Command finds a toolbar item by its text and lets Ui.Modal click it,
 * passing answers to the dialogs that open; Reminder builds one such answer. The database is reset
 * once for the class, so the tests share it and keep apart through distinct texts, clients and
 * far-off dates such as 2031.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DiectMaketing.DBUtility;
using DiectMaketing.Model;
using DiectMaketing.UserControls;
using Xunit;

namespace DiectMaketing.Tests
{
    /// <summary>
    /// Reminders and the reminder tree, monthly targets and the meeting-record search, as the main window opens them.
    /// </summary>
    public class DailyTests
    {
        static DailyTests()
        {
            TestBase.FreshDatabase();
        }

        static frmMain ShowMain()
        {
            var main = new frmMain();
            main.Show();
            return main;
        }

        static void Command(frmMain main, string text, params Action<Form>[] answers)
        {
            var button = Ui.Field<ToolStrip>(main, "tsCommands").Items.Cast<ToolStripItem>().First(i => i.Text == text);
            Ui.Modal(() => button.PerformClick(), answers);
        }

        /// <summary>Fills the reminder dialog and adds it.</summary>
        static Action<Form> Reminder(DateTime start, DateTime lost, string text, params DayOfWeek[] days)
        {
            return form =>
            {
                var uc = Ui.Field<UCDayPrompting>(form, "ucDayPrompting1");
                Ui.Field<DateTimePicker>(uc, "dtpalertTime").Value = start;
                Ui.Field<DateTimePicker>(uc, "dtpLostTime").Value = lost;
                Ui.Field<TextBox>(uc, "txtMsg").Text = text;
                foreach (DayOfWeek day in days)
                    Ui.Field<CheckedListBox>(uc, "clbWeekPrompting").SetItemChecked(((int)day + 6) % 7, true);
                uc.btnAdd.PerformClick();
            };
        }

        static int ReminderId(string text)
        {
            // Looks the reminder up by its text, so each test's reminder texts must be unique in
            // the table.
            return Convert.ToInt32(DbHelperOleDb.GetSingle("select [DayPromptingID] from [DayPrompting] where [EventPrompting]='" + text + "'"));
        }

        static List<string> Under(TreeView tree, int day, string category)
        {
            // Under the day node at index day, takes the single category child with this name
            // (alert, birthday or follow here) and returns the names of its items; Single throws
            // if the category is missing or repeated.
            return tree.Nodes[day].Nodes.Cast<TreeNode>().Single(n => n.Name == category).Nodes.Cast<TreeNode>().Select(n => n.Name).ToList();
        }

        [Fact]
        public void WeeklyAndOneOffRemindersShowUnderTheirDaysWithBirthdayAndFollowUp()
        {
            // Day nodes 0, 1 and 2 of the tree are taken as today, tomorrow and the day after, so
            // all dates are built from today.
            DateTime now = DateTime.Now, tomorrow = DateTime.Today.AddDays(1), after = DateTime.Today.AddDays(2);
            // The birthday falls tomorrow; 1980 is a leap year, so the constructor accepts any
            // month and day, 29 February included.
            var client = new ClientInfo { ClientName = "提醒客户", DepartmentID = -1, Birthday = new DateTime(1980, tomorrow.Month, tomorrow.Day) };
            MainHandle.AddClientInfo(client);
            // born on 29 February: the tree's worker must not throw in other years
            MainHandle.AddClientInfo(new ClientInfo { ClientName = "闰日客户", DepartmentID = -1, Birthday = new DateTime(2000, 2, 29) });
            // The follow-up is due tomorrow at 09:00, with its next contact the day after; the
            // asserts expect it under tomorrow's follow node.
            var followUp = new GenJin { CID = client.ClientID, LDate = now, GenJinDataTime = tomorrow.AddHours(9), NextDataTime = after, Marking = "跟进中" };
            MainHandle.AddGenJin(followUp);
            using (var main = ShowMain())
            {
                // A weekly reminder that runs for 30 days, ticked for tomorrow's and the next
                // day's weekdays.
                Command(main, "日提示", Reminder(now, now.AddDays(30), "每周提醒", tomorrow.DayOfWeek, after.DayOfWeek));
                // A one-off reminder with no weekday ticked, starting at 10:00 the day after
                // tomorrow and lapsing a day later.
                Command(main, "日提示", Reminder(after.AddHours(10), after.AddDays(1), "单次提醒"));
            }
            int weekly = ReminderId("每周提醒"), once = ReminderId("单次提醒");
            using (var form = new frmTreeAlert())
            {
                form.Show();
                var tree = Ui.Field<TreeView>(Ui.Field<UCTreeAlert>(form, "ucTreeAlert1"), "treeView1");
                // Waits until every day node holds five category nodes, the sign that the tree has
                // been filled.
                Ui.WaitFor(() => tree.Nodes.Cast<TreeNode>().All(n => n.Nodes.Count == 5));
                // The weekly reminder is expected under days 0, 1 and 2, and the one-off only
                // under day 2, its start day.
                Assert.Contains(weekly.ToString(), Under(tree, 0, "alert"));
                Assert.DoesNotContain(once.ToString(), Under(tree, 0, "alert"));
                Assert.Contains(weekly.ToString(), Under(tree, 1, "alert"));
                Assert.DoesNotContain(once.ToString(), Under(tree, 1, "alert"));
                Assert.Contains(weekly.ToString(), Under(tree, 2, "alert"));
                Assert.Contains(once.ToString(), Under(tree, 2, "alert"));
                // The birthday and the follow-up both land under day 1, keyed by their IDs.
                Assert.Contains(client.ClientID.ToString(), Under(tree, 1, "birthday"));
                Assert.Contains(followUp.InFoID.ToString(), Under(tree, 1, "follow"));
            }
        }

        [Fact]
        public void ReminderOpenedWithModelIsUpdated()
        {
            DateTime now = DateTime.Now;
            // WeekPrompting holds 一, which the form must show as the first week item ticked.
            MainHandle.AddDayPrompting(new DayPrompting { DateTime = now, LoseEfficacyPrompting = now.AddDays(1), NextPrompting = new DateTime(1753, 1, 1), EventPrompting = "待修改", WeekPrompting = "一", Priority = "重要" });
            // Reading the row back through the BLL gives the model the ID the database assigned,
            // which the update needs.
            var model = new BLL.DayPrompting().GetModelList("[EventPrompting]='待修改'").Single();
            using (var form = new frmDayPrompting { Model = model })
            {
                form.Show();
                var uc = Ui.Field<UCDayPrompting>(form, "ucDayPrompting1");
                // Given a Model, the dialog labels its button 修改, so the same click updates the
                // row instead of inserting one.
                Assert.Equal("修改", uc.btnAdd.Text);
                Assert.True(Ui.Field<CheckedListBox>(uc, "clbWeekPrompting").GetItemChecked(0));
                Ui.Field<TextBox>(uc, "txtMsg").Text = "已修改";
                uc.btnAdd.PerformClick();
            }
            // Both the changed text and the untouched weekday must survive the trip through the
            // form.
            Assert.Equal("已修改", DbHelperOleDb.GetSingle("select [EventPrompting] from [DayPrompting] where [DayPromptingID]=" + model.DayPromptingID));
            Assert.Equal("一", DbHelperOleDb.GetSingle("select [WeekPrompting] from [DayPrompting] where [DayPromptingID]=" + model.DayPromptingID));
        }

        [Fact]
        public void ReminderIsRefusedWhenItLosesEffectBeforeItStarts()
        {
            using (var form = new frmDayPrompting())
            {
                form.Show();
                var uc = Ui.Field<UCDayPrompting>(form, "ucDayPrompting1");
                // Sets the expiry one minute before the start time.
                Ui.Field<DateTimePicker>(uc, "dtpLostTime").Value = Ui.Field<DateTimePicker>(uc, "dtpalertTime").Value.AddMinutes(-1);
                Ui.Field<TextBox>(uc, "txtMsg").Text = "不应保存";
                // Clearing first means the assertion sees only the messages from this click.
                Ui.Messages.Clear();
                Ui.Modal(() => uc.btnAdd.PerformClick());
                // Exactly one message, the start-before-expiry warning, and the form stays open.
                Assert.Equal(new[] { "提示日期要小于提示失效时间" }, Ui.Messages);
                Assert.True(form.Visible);
            }
            // No row with this text may have been written.
            Assert.Equal(0L, Convert.ToInt64(DbHelperOleDb.GetSingle("select count(*) from [DayPrompting] where [EventPrompting]='不应保存'")));
        }

        [Fact]
        public void MonthTargetsFollowTwoClientsAndTheSameMonthIsRefused()
        {
            // Two clients with no department; the form's client list must show them before they
            // can be ticked.
            var first = new ClientInfo { ClientName = "计划甲", DepartmentID = -1 };
            var second = new ClientInfo { ClientName = "计划乙", DepartmentID = -1 };
            MainHandle.AddClientInfo(first);
            MainHandle.AddClientInfo(second);
            // A July 2031 date keeps this target's month clear of any other test's rows.
            DateTime month = new DateTime(2031, 7, 15);
            Func<frmPlannedTarget> open = () =>
            {
                var form = new frmPlannedTarget();
                form.Show();
                var uc = Ui.Field<UCPlannedTarget>(form, "ucPlannedTarget1");
                Ui.Field<DateTimePicker>(uc, "dtTime").Value = month;
                // Each of the six target boxes gets 100.
                foreach (var box in new[] { "tbgrpv", "tbgrzqpv", "tbxzpv", "tbxzzqpv", "tbttpv", "tbttzqpv" })
                    Ui.Field<TextBox>(uc, box).Text = "100";
                // Waits until the list has loaded the second client, whose item key is its
                // ClientID.
                Ui.WaitFor(() => Ui.Field<ListView>(uc, "lvwList").Items.ContainsKey(second.ClientID.ToString()));
                return form;
            };
            using (var form = open())
            {
                var uc = Ui.Field<UCPlannedTarget>(form, "ucPlannedTarget1");
                var list = Ui.Field<ListView>(uc, "lvwList");
                // Ticking a client opens a follow-up dialog, so each tick is made inside Ui.Modal
                // and answered with OK.
                foreach (var client in new[] { first, second })
                    Ui.Modal(() => list.Items[client.ClientID.ToString()].Checked = true,
                        genJin => Ui.Field<Button>(genJin, "btnOK").PerformClick());
                Ui.Modal(() => uc.btnAdd.PerformClick());
            }
            // The target is found by its month, yyyyMM, rather than by ID.
            var target = MainHandle.PlannedTarget.Values.Single(t => t.DateTimes.ToString("yyyyMM") == "203107");
            // CID holds comma-separated follow-up IDs, such as "12,13"; each ID is mapped through
            // the GenJin cache to its client.
            var followed = target.CID.Split(',').Select(id => MainHandle.GenJin[int.Parse(id)].CID).ToList();
            // Both sides are sorted, so the order of the IDs in CID does not matter.
            Assert.Equal(new[] { first.ClientID, second.ClientID }.OrderBy(i => i), followed.OrderBy(i => i));

            // A second form for the same month must be refused with one message, leaving a single
            // July 2031 target.
            using (var form = open())
            {
                Ui.Messages.Clear();
                Ui.Modal(() => Ui.Field<UCPlannedTarget>(form, "ucPlannedTarget1").btnAdd.PerformClick());
                Assert.Equal(new[] { "本月目标计划已经添加过" }, Ui.Messages);
            }
            Assert.Single(MainHandle.PlannedTarget.Values, t => t.DateTimes.ToString("yyyyMM") == "203107");
        }

        [Fact]
        public void MeetingRecordsAreSearchedByDateAndByKeyword()
        {
            // Two meetings three days apart; the second holds 新品检索 inside its Harvest text.
            var day = new DateTime(2031, 3, 5, 14, 0, 0);
            var onDay = new Conference { DataTimes = day, ThingsUndone = "回访", Harvest = "签约", InTheRoughEvent = "例会", Analyzed = "顺利", RemedialMeasure = "无" };
            var withWord = new Conference { DataTimes = day.AddDays(3), ThingsUndone = "整理", Harvest = "学到新品检索词", InTheRoughEvent = "培训", Analyzed = "好", RemedialMeasure = "无" };
            MainHandle.AddConference(new List<Conference> { onDay, withWord });
            using (var main = ShowMain())
            {
                var list = Ui.Field<ListView>(main, "lvwConference");
                // Waiting for the second meeting in the list confirms both were loaded before any
                // search.
                Ui.WaitFor(() => list.Items.ContainsKey(withWord.ConferenceID.ToString()));
                Command(main, "会议记录查询", form =>
                {
                    var uc = Ui.Field<UCSelectConference>(form, "ucSelectConference1");
                    // With checkb ticked and dtpDate on the first meeting's day, the search is
                    // expected to return that meeting alone.
                    Ui.Field<CheckBox>(uc, "checkb").Checked = true;
                    Ui.Field<DateTimePicker>(uc, "dtpDate").Value = day.Date;
                    uc.btnQueDing.PerformClick();
                });
                Ui.WaitFor(() => list.Items.Count == 1 && list.Items.ContainsKey(onDay.ConferenceID.ToString()));
                // The first column shows the date as yyyy-MM-dd, without the 14:00 time.
                Assert.Equal("2031-03-05", list.Items[0].Text);
                Command(main, "会议记录查询", form =>
                {
                    var uc = Ui.Field<UCSelectConference>(form, "ucSelectConference1");
                    // The keyword goes into tbThingsUndone, yet the match sits in the second
                    // meeting's Harvest, so the keyword search is expected to reach beyond that
                    // one field.
                    Ui.Field<TextBox>(uc, "tbThingsUndone").Text = "新品检索";
                    uc.btnQueDing.PerformClick();
                });
                Ui.WaitFor(() => list.Items.Count == 1 && list.Items.ContainsKey(withWord.ConferenceID.ToString()));
                // The search also brings the meeting-records tab to the front.
                Assert.Equal("会议记录", Ui.Field<TabControl>(main, "tabPages").SelectedTab.Text);
            }
        }
    }
}
