/*
 * Drives the follow-up page inside a real frmMain. Each test opens the main window, finds the
 * single UCGinJinList, selects its tab and waits until the list shows as many rows as
 * MainHandle.GenJin holds. Records are seeded directly through MainHandle with Client and
 * FollowUp, then changed through the page's buttons, and Ui.Modal answers each dialog a button
 * opens. Results are checked in three places: ListView rows keyed by a Name equal to InFoID, the
 * MainHandle caches, and SQL counts through DbHelperOleDb. Dispose disposes the window, so each
 * test works on its own frmMain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DiectMaketing.DBUtility;
using DiectMaketing.Model;
using DiectMaketing.Skin;
using DiectMaketing.UserControls;
using Xunit;

namespace DiectMaketing.Tests
{
    /// <summary>
    /// The follow-up page as the main window joins it: entry, edit, details, delete, day filter.
    /// </summary>
    public class FollowUpsTests : IDisposable
    {
        /// <summary>
        /// One fixed day serves as birthday and follow-up date, so the seeded records do not depend
        /// on today's date.
        /// </summary>
        static readonly DateTime Day = new DateTime(2031, 5, 5);
        readonly frmMain main;
        readonly UCGinJinList list;

        static FollowUpsTests()
        {
            // Reading a static member of TestBase runs its static initialisation before the first
            // test. The returned string is discarded.
            TestBase.ApplicationBase.ToString();
        }

        public FollowUpsTests()
        {
            main = new frmMain();
            main.Show();
            list = main.tabPages.TabPages.Cast<TabPage>().SelectMany(p => p.Controls.OfType<UCGinJinList>()).Single();
            main.tabPages.SelectedTab = (TabPage)list.Parent;
            Ui.WaitFor(() => Rows().Count == MainHandle.GenJin.Count);
            // Once the row count matches, a further 500 ms is waited out through Ui.WaitFor before
            // the test body runs.
            DateTime end = DateTime.Now.AddMilliseconds(500);
            Ui.WaitFor(() => DateTime.Now > end);
        }

        public void Dispose()
        {
            main.Dispose();
        }

        List<ListViewItem> Rows()
        {
            return Ui.Field<ListView>(list, "lvwList").Items.Cast<ListViewItem>().ToList();
        }

        void Press(string button, params Action<Form>[] answers)
        {
            Ui.Modal(() => Ui.Field<ButtonEx>(list, button).PerformClick(), answers);
        }

        void Select(GenJin m)
        {
            // Selects only the row whose Name equals the record's InFoID and deselects every other
            // row, so the next button acts on that one record.
            Rows().ForEach(r => r.Selected = r.Name == m.InFoID.ToString());
        }

        static ClientInfo Client(string name)
        {
            ClientInfo c = new ClientInfo { ClientName = name, MobileNumber = "13900000000", DepartmentID = -1, Birthday = Day };
            MainHandle.AddClientInfo(c);
            return c;
        }

        static GenJin FollowUp(ClientInfo c, DateTime day)
        {
            // AddGenJin is expected to fill InFoID, which Select, the row lookups and the SQL
            // checks all depend on.
            GenJin m = new GenJin { CID = c.ClientID, LDate = day, GenJinDataTime = day, NextDataTime = day, Marking = "跟进中" };
            MainHandle.AddGenJin(m);
            return m;
        }

        static Action<Form> Entry(ClientInfo c, string reason)
        {
            // Clicked after the answering tick, so that a refusal's message box is answered in turn.
            return form => form.BeginInvoke(new MethodInvoker(() =>
            {
                ComboBox client = Ui.Field<ComboBox>(form, "cbClient");
                // A null client leaves the combo box as it is, which is how the edit test keeps
                // the selected follow-up's client.
                if (c != null) client.SelectedItem = client.Items.Cast<ClientInfo>().Single(i => i.ClientID == c.ClientID);
                Ui.Field<TextBox>(form, "txtYuanYin").Text = reason;
                Ui.Field<ButtonEx>(form, "btnOK").PerformClick();
                // If btnOK did not close the form with OK, setting Abort closes it so that
                // Ui.Modal returns. The refusal test reads this Abort.
                if (form.DialogResult != DialogResult.OK) form.DialogResult = DialogResult.Abort;
            }));
        }

        static object Scalar(string sql)
        {
            return DbHelperOleDb.GetSingle(sql);
        }

        [Fact]
        public void FollowUpsAreAddedForTwoClients()
        {
            ClientInfo a = Client("跟进甲"), b = Client("跟进乙");
            Press("btnADD", Entry(a, "介绍产品"));
            Press("btnADD", Entry(b, "回访"));
            Assert.Contains(Rows(), r => r.Text == "跟进甲" && r.SubItems[2].Text == "介绍产品");
            Assert.Contains(Rows(), r => r.Text == "跟进乙" && r.SubItems[2].Text == "回访");
            // count(*) comes back boxed as a long, so the expected value is written 1L.
            Assert.Equal(1L, Scalar("select count(*) from GenJin where GenJinYuanYin='回访' and CID=" + b.ClientID));
        }

        [Fact]
        public void ASecondOpenFollowUpIsRefusedAndTheEntryStaysOpen()
        {
            ClientInfo a = Client("重复甲");
            FollowUp(a, Day);
            int rows = Rows().Count;
            Form entry = null;
            // The answer keeps a reference to the form so its DialogResult can be read after Modal
            // returns.
            Press("btnADD", form => { entry = form; Entry(a, "再次")(form); });
            Assert.Equal(DialogResult.Abort, entry.DialogResult);
            Assert.Equal("客户：重复甲已在跟进进行中，请勿重复添加", Ui.Messages.Last());
            // The refused entry must add neither a list row nor a table row.
            Assert.Equal(rows, Rows().Count);
            Assert.Equal(1L, Scalar("select count(*) from GenJin where CID=" + a.ClientID));
        }

        [Fact]
        public void AnEditedFollowUpIsUpdatedInItsRow()
        {
            GenJin m = FollowUp(Client("修改甲"), DateTime.Today);
            int rows = Rows().Count;
            Select(m);
            // Only the reason is changed. The row count must stay the same and the same row must
            // show the new text.
            Press("btnUpdate", Entry(null, "已修改"));
            Assert.Equal(rows, Rows().Count);
            Assert.Equal("已修改", Rows().Single(r => r.Name == m.InFoID.ToString()).SubItems[2].Text);
            Assert.Equal("已修改", Scalar("select GenJinYuanYin from GenJin where InFoID=" + m.InFoID));
        }

        [Fact]
        public void TwoDetailsAreAddedAndShownInTheDetailsView()
        {
            GenJin m = FollowUp(Client("详情甲"), Day);
            Action<Form> detail = form =>
            {
                Ui.Field<TextBox>(form, "txtDaFu").Text = "答复";
                Ui.Field<ButtonEx>(form, "btnOK").PerformClick();
            };
            Select(m);
            // The detail answer is given twice, so the details view must list two entries with the
            // reply text in column 1.
            Press("buttonEx2", detail);
            Press("buttonEx2", detail);
            List<string> shown = null;
            Press("buttonEx1", form =>
            {
                ListView details = Ui.Field<ListView>(Ui.Field<UCGJxiangxi>(form, "ucgJxiangxi1"), "lvwList");
                shown = details.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToList();
                form.Close();
            });
            Assert.Equal(new[] { "答复", "答复" }, shown);
        }

        [Fact]
        public void DeletingRemovesTheFollowUpAndOnlyItsOwnDetails()
        {
            GenJin a = FollowUp(Client("删除甲"), Day), b = FollowUp(Client("删除乙"), Day);
            GenJinXiangXi d;
            // Details are added to a until a generated detail id equals b's InFoID. For example,
            // if b.InFoID is 7 and the next detail id is 5, details 5, 6 and 7 are added. Deleting
            // b must then keep detail 7, and deleting a must remove it.
            do
            {
                d = new GenJinXiangXi { InFoID = a.InFoID, GenJinDataTime = Day };
                MainHandle.AddGenJinXiangXi(d);
            } while (d.GenJinXiangXiID < b.InFoID);
            // If the first detail id already exceeds b's InFoID, the loop stops after one pass and
            // this assertion fails.
            Assert.Equal(b.InFoID, d.GenJinXiangXiID);
            Select(b);
            Press("btnDelete", Ui.Press(DialogResult.OK));
            Assert.DoesNotContain(Rows(), r => r.Name == b.InFoID.ToString());
            Assert.True(MainHandle.GenJinXinXi.ContainsKey(d.GenJinXiangXiID));
            Select(a);
            Press("btnDelete", Ui.Press(DialogResult.OK));
            // Both follow-ups, and every detail belonging to a, must be gone from the tables and
            // from the cache.
            Assert.Equal(0L, Scalar("select count(*) from GenJin where InFoID in (" + a.InFoID + "," + b.InFoID + ")"));
            Assert.Equal(0L, Scalar("select count(*) from GenJinXiangXi where InFoID=" + a.InFoID));
            Assert.DoesNotContain(MainHandle.GenJinXinXi.Values, x => x.InFoID == a.InFoID);
        }

        [Fact]
        public void TheDayFilterShowsFollowUpsWithADateOrDetailThatDayAndShowAllShowsEvery()
        {
            // own is dated one day after Day. other is dated two days after, with a detail three
            // days after, so other can only match day 3 through its detail.
            GenJin own = FollowUp(Client("按日甲"), Day.AddDays(1)), other = FollowUp(Client("按日乙"), Day.AddDays(2));
            MainHandle.AddGenJinXiangXi(new GenJinXiangXi { InFoID = other.InFoID, GenJinDataTime = Day.AddDays(3) });
            // The day picker is the single DateTimePicker hosted in the main window's toolbar.
            DateTimePicker day = main.tsCommands.Items.OfType<ToolStripControlHost>().Select(h => h.Control).OfType<DateTimePicker>().Single();
            foreach (var shown in new[] { new { Day = 1, Own = true, Other = false }, new { Day = 3, Own = false, Other = true } })
            {
                day.Value = Day.AddDays(shown.Day);
                // Each picker value is waited on until own and other are shown or hidden exactly
                // as the case expects.
                Ui.WaitFor(() => Rows().Any(r => r.Name == own.InFoID.ToString()) == shown.Own
                    && Rows().Any(r => r.Name == other.InFoID.ToString()) == shown.Other);
            }
            Ui.Field<ButtonEx>(list, "btnQuanBu").PerformClick();
            // btnQuanBu must bring back every cached follow-up, including own, which the day-3
            // filter had hidden.
            Ui.WaitFor(() => Rows().Count == MainHandle.GenJin.Count && Rows().Any(r => r.Name == own.InFoID.ToString()));
        }
    }
}
