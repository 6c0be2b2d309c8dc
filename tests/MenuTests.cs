/*
 * Tests the main window's menu, the web favourites, the scrolling notice and the link banner
 * against a database reset once by TestBase.FreshDatabase. Each test builds a new frmMain and
 * finds the UCMenu in panelTop. Item clicks a menu entry by its field name and hands the answers
 * to Ui.Modal for the dialogs and message boxes the click raises. Count reads row counts straight
 * from the tables so they can be compared with the MainHandle caches. All tests share one
 * database, so rows added by one test can still be present in the next.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DiectMaketing.DBUtility;
using DiectMaketing.Model;
using DiectMaketing.Skin;
using DiectMaketing.UserControls;
using Xunit;

namespace DiectMaketing.Tests
{
    /// <summary>
    /// The menu, the web favourites, the scrolling notice and the link banner, as the main window joins them.
    /// </summary>
    public class MenuTests : IDisposable
    {
        readonly frmMain main;
        readonly UCMenu menu;

        static MenuTests()
        {
            TestBase.FreshDatabase();
        }

        public MenuTests()
        {
            main = new frmMain();
            main.Show();
            menu = main.panelTop.Controls.OfType<UCMenu>().Single();
        }

        public void Dispose()
        {
            main.Dispose();
        }

        static long Count(string table, string where = "1=1")
        {
            // The table name is bracketed and where is spliced in verbatim. The default 1=1 counts
            // every row, and the result is unboxed as a long.
            return (long)DbHelperOleDb.GetSingle("select count(*) from [" + table + "] where " + where);
        }

        void Item(string name, params Action<Form>[] answers)
        {
            Ui.Modal(() => Ui.Field<ToolStripMenuItem>(menu, name).PerformClick(), answers);
        }

        static ListView Favourites(Form dialog)
        {
            return Ui.Field<ListView>(Ui.Field<UCHtmlFavoniten>(dialog, "ucHtmlFavoniten1"), "lveFavoniten");
        }

        [Fact]
        public void FavouritesAreAddedEditedOpenedAndDeleted()
        {
            // The favourite's URL is this shell script. Opening the favourite runs it, and the
            // script creates the .opened marker, which proves the open went through. chmod makes
            // the script executable.
            string script = Path.Combine(Path.GetTempPath(), "favourite.sh"), opened = script + ".opened";
            File.WriteAllText(script, "#!/bin/sh\ntouch " + opened + "\n");
            Process.Start("chmod", "+x " + script).WaitForExit();
            File.Delete(opened);
            using (var dialog = new frmwangyeshoucj())
            {
                dialog.Show();
                UCHtmlFavoniten uc = Ui.Field<UCHtmlFavoniten>(dialog, "ucHtmlFavoniten1");
                ListView list = Favourites(dialog);
                Action<string, Action<Form>> command = (item, answer) => Ui.Modal(() => Ui.Field<ToolStripMenuItem>(uc, item).PerformClick(), answer);
                // A null url means renaming the selected row through updateToolStripMenuItem, so
                // only the name is set. Otherwise a new favourite is added with both name and url.
                Action<string, string> save = (name, url) => command(url == null ? "updateToolStripMenuItem" : "addToolStripMenuItem1", form =>
                {
                    Ui.Field<TextBox>(form, "tbUrlName").Text = name;
                    if (url != null) Ui.Field<TextBox>(form, "tbUrl").Text = url;
                    Ui.Field<ButtonEx>(form, "btnSave").PerformClick();
                });

                save("收藏甲", script);
                ListViewItem row = list.Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == "收藏甲");
                row.Selected = true;
                save("收藏乙", null);
                // The rename must update the same ListViewItem in place and keep the stored url
                // unchanged.
                Assert.Equal("收藏乙", row.SubItems[2].Text);
                Assert.Equal(1L, Count("Wzscj", "UrlName='收藏乙' and Url='" + script + "'"));

                // Open raises no dialog, so it is clicked directly and the test waits for the
                // marker file.
                Ui.Field<ToolStripMenuItem>(uc, "openToolStripMenuItem").PerformClick();
                Ui.WaitFor(() => File.Exists(opened));

                command("deleteToolStripMenuItem", Ui.Press(DialogResult.OK));
                Ui.WaitFor(() => list.Items.Count == 0);
                // The unfiltered count must be zero, so the table must hold no other favourites at
                // this point.
                Assert.Equal(0L, Count("Wzscj"));
            }
        }

        [Fact]
        public void TheNoticeIsChangedThroughItsLinkAndScrolls()
        {
            UCScroll scroll = main.panelScroll.Controls.OfType<UCScroll>().Single();
            Label label = Ui.Field<Label>(scroll, "label1");
            DbHelperOleDb.ExecuteSql("update Tmp1007 set TmpValue='旧公告' where TmpId=4");
            // The row is changed in SQL and then reloaded with QueryTemp(4), so the edit dialog
            // must show the old text.
            MainHandle.QueryTemp(4);
            string shown = null;
            // Control.OnClick is protected, so it is invoked through reflection to raise the
            // link's Click without a mouse.
            Ui.Modal(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Ui.Field<LinkLabel>(scroll, "linklbalter"), new object[] { EventArgs.Empty }), form =>
            {
                TextBox text = Ui.Field<TextBox>(form, "tbValue");
                shown = text.Text;
                text.Text = "明天九点开会";
                Ui.Field<ButtonEx>(form, "btnSave").PerformClick();
            });
            Assert.Equal("旧公告", shown);
            Assert.Equal("明天九点开会", label.Text);
            Assert.Equal("明天九点开会", DbHelperOleDb.GetSingle("select TmpValue from Tmp1007 where TmpId=4"));
            // Once the label has a parent, its Left must fall below the recorded value, which
            // shows the notice is scrolling.
            Ui.WaitFor(() => label.Parent != null);
            int left = label.Left;
            Ui.WaitFor(() => label.Left < left);
        }

        [Fact]
        public void TheBannerRotatesItsLinks()
        {
            // Two rows use mark 2 and one uses mark 1. A new frmMain built after the insert must
            // cycle through only the two mark-2 texts.
            DbHelperOleDb.ExecuteSql("insert into helpword (strtext, names, mark) values ('链接一', 'http://a.example/', 2), ('链接二', 'http://b.example/', 2), ('不显示', 'http://c.example/', 1)");
            using (var other = new frmMain())
            {
                other.Show();
                Label banner = Ui.Field<Label>(other.panelBottom.Controls.OfType<ucminfo>().Single(), "lbminfo");
                // Without a connection, the banner is expected to cycle through two built-in texts
                // instead.
                string[] links = new internet.Class1().IsConnected() ? new[] { "链接一", "链接二" } : new[] { "一天五元，轻松做直销", "团队招募计划" };
                foreach (string link in links)
                {
                    Ui.WaitFor(() => banner.Text == link);
                }
            }
        }

        [Fact]
        public void RefreshReloadsDataAddedOutsideTheProgram()
        {
            // The cache must match the table before the outside insert, so the later ContainsKey
            // can only pass through the refresh.
            Ui.WaitFor(() => MainHandle.ClientInfos.Count == Count("ClientInfo"));
            // The insert bypasses MainHandle, and max(ClientID) takes the id it produced.
            DbHelperOleDb.ExecuteSql("insert into ClientInfo (ClientName, DepartmentID) values ('刷新甲', -1)");
            int id = Convert.ToInt32(DbHelperOleDb.GetSingle("select max(ClientID) from ClientInfo"));
            Item("toolStripMenuItem2");
            Assert.Equal("刷新成功", Ui.Messages.Last());
            Ui.WaitFor(() => MainHandle.ClientInfos.ContainsKey(id));
        }

        [Fact]
        public void EachInitialisationEmptiesItsDataAndTheScreensFollow()
        {
            var items = new[]
            {
                new { Item = "productinfoToolStripMenuItem", Table = "ProductInfo", Cache = (Func<int>)(() => MainHandle.ProductInfo.Count) },
                new { Item = "jinxiaochuToolStripMenuItem", Table = "Purchase", Cache = (Func<int>)(() => MainHandle.Purchase.Count) },
                new { Item = "cliToolStripMenuItem", Table = "ClientInfo", Cache = (Func<int>)(() => MainHandle.ClientInfos.Count) },
                new { Item = "daoritishiToolStripMenuItem", Table = "PlannedTarget", Cache = (Func<int>)(() => MainHandle.PlannedTarget.Count) },
                new { Item = "shujuchushihuaToolStripMenuItem", Table = "Wzscj", Cache = (Func<int>)(() => 0) },
            };
            // Each round adds one row to each of the five tables, so every item has data to clear.
            // After OK, that item's table and its cache must both be empty.
            foreach (var item in items)
            {
                MainHandle.AddProductInfo(new ProductInfo { ProductImagePath = new byte[0] });
                MainHandle.AddPurchase(new Purchase());
                MainHandle.AddClientInfo(new ClientInfo { ClientName = "初始化甲", DepartmentID = -1 });
                MainHandle.AddPlannedTarget(new PlannedTarget());
                MainHandle.AddWzsc(new Wzscj { UrlName = "初始化" });
                Item(item.Item, Ui.Press(DialogResult.OK));
                Assert.Equal("初始化数据成功", Ui.Messages.Last());
                Assert.Equal(0L, Count(item.Table));
                Assert.Equal(0, item.Cache());
            }
            // Initialisation must keep the TmpId=4 row, which holds the notice.
            Assert.Equal(1L, Count("Tmp1007", "TmpId=4"));
            // Starts at -1, so the check fails if the favourites dialog never opens.
            int rows = -1;
            Item("wyscjToolStripMenuItem", form => { rows = Favourites(form).Items.Count; form.Close(); });
            Assert.Equal(0, rows);
        }

        [Fact]
        public void CancellingAnInitialisationClearsNothing()
        {
            var client = new ClientInfo { ClientName = "保留甲", DepartmentID = -1 };
            MainHandle.AddClientInfo(client);
            MainHandle.AddWzsc(new Wzscj { UrlName = "保留" });
            int messages = Ui.Messages.Count;
            Item("shujuchushihuaToolStripMenuItem", Ui.Press(DialogResult.Cancel));
            // Cancel adds exactly one message and must leave both the client and the favourite in
            // the table and the cache.
            Assert.Equal(messages + 1, Ui.Messages.Count);
            Assert.Equal(1L, Count("ClientInfo", "ClientID=" + client.ClientID));
            Assert.True(MainHandle.ClientInfos.ContainsKey(client.ClientID));
            Assert.Equal(1L, Count("Wzscj", "UrlName='保留'"));
        }

        [Fact]
        public void TheReminderTreeAndTheFavouritesOpenFromTheMenu()
        {
            MainHandle.AddWzsc(new Wzscj { UrlName = "菜单打开" });
            var opened = new System.Collections.Generic.List<Type>();
            int rows = -1;
            Item("tishijinglinToolStripMenuItem", form => { opened.Add(form.GetType()); form.Close(); });
            Item("wyscjToolStripMenuItem", form => { opened.Add(form.GetType()); rows = Favourites(form).Items.Count; form.Close(); });
            // The two clicks must open exactly these dialog types, in this order.
            Assert.Equal(new[] { typeof(frmTreeAlert), typeof(frmwangyeshoucj) }, opened);
            Assert.Equal(Count("Wzscj"), rows);
        }
    }
}
