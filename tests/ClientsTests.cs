/*
 * Drives the main window and the client dialogs through their controls, reached by field name with
 * Ui.Field. It checks the client tree, the client form, client search and the birthday list
 * against MainHandle's caches and the database. Each test opens the window and clicks toolbar
 * commands through Command, handing Ui.Modal one answer per dialog in the order the dialogs
 * appear; Input, Fill and Search build those answers. The database is reset once for the class, so
 * the tests share it and use distinct names. Tree lookups by node text return the first match, so
 * names must be unique across the tree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DiectMaketing.DBUtility;
using DiectMaketing.Model;
using DiectMaketing.UserControls;
using Xunit;

namespace DiectMaketing.Tests
{
    /// <summary>
    /// The client tree with its commands, client details, client search and the birthdays page, as the main window joins them.
    /// </summary>
    public class ClientsTests
    {
        /// <summary>
        /// Runs once before the class is first used, so all tests here share one freshly reset
        /// database and see rows added by tests that ran earlier.
        /// </summary>
        static ClientsTests()
        {
            TestBase.FreshDatabase();
        }

        /// <summary>
        /// Shorthand for Ui.Field, which the tests use to reach a form's or user control's controls
        /// by their field names.
        /// </summary>
        static T F<T>(object owner, string name)
        {
            return Ui.Field<T>(owner, name);
        }

        /// <summary>Shows the main window and waits for the seed type on the client tree.</summary>
        static frmMain Open()
        {
            var main = new frmMain();
            main.Show();
            // The tree fills after Show returns, so tests that read nodes at once could see it
            // empty; the seed client type appearing is taken as the sign that loading has
            // finished.
            Ui.WaitFor(() => Nodes(main).Any(n => n.Text == "伙伴"));
            return main;
        }

        static TreeView Tree(frmMain main)
        {
            // The tree sits inside the UCSectorList user control, so it takes two field lookups.
            return F<TreeView>(F<UCSectorList>(main, "ucSectorList"), "tvwSectorList");
        }

        /// <summary>
        /// A depth-first, pre-order walk that yields a parent before its children: for A{B, C{D}}
        /// the order is A, B, C, D.
        /// </summary>
        static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (TreeNode c in All(n.Nodes)) yield return c;
            }
        }

        static List<TreeNode> Nodes(frmMain main)
        {
            // Takes a snapshot into a list, so callers search a fixed copy while the tree may
            // still be changing.
            return All(Tree(main).Nodes).ToList();
        }

        /// <summary>
        /// Returns the first node with this text at any depth, or null when none matches; a
        /// duplicate text would hide every later node that carries it.
        /// </summary>
        static TreeNode Node(frmMain main, string text)
        {
            return Nodes(main).FirstOrDefault(n => n.Text == text);
        }

        static void Select(frmMain main, string text)
        {
            // Setting SelectedNode makes the node the tree's selection, and commands run
            // afterwards act on it; a text that is not found sets the selection to null.
            Tree(main).SelectedNode = Node(main, text);
        }

        /// <summary>Clicks a toolbar command, answering the dialogs it opens.</summary>
        static void Command(frmMain main, string text, params Action<Form>[] answers)
        {
            // Finds the toolbar item by its visible text; First throws if no item carries that
            // text.
            var button = main.tsCommands.Items.Cast<ToolStripItem>().First(i => i.Text == text);
            Ui.Modal(button.PerformClick, answers);
        }

        /// <summary>Answers an input box with the given text.</summary>
        static Action<Form> Input(string text)
        {
            return form =>
            {
                // Writes into the first text box on the input dialog, then presses its OK button.
                form.Controls.OfType<TextBox>().First().Text = text;
                form.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            };
        }

        static void Click(object owner, string button)
        {
            F<Button>(owner, button).PerformClick();
        }

        /// <summary>The client form's body, once its loader thread has listed the types and departments.</summary>
        static UCInfo Info(Form form)
        {
            var info = F<UCInfo>(form, "ucInfo1");
            // Equal counts between each combo box and MainHandle's type and department caches
            // signal that the loader has finished; a department added earlier in the test must
            // already be cached for this wait to end.
            Ui.WaitFor(() => F<ComboBox>(info, "cbType").Items.Count == MainHandle.ClientTypes.Count
                && F<ComboBox>(info, "cbDepartmentKeyin").Items.Count == MainHandle.DepartmentKeyin.Count);
            return info;
        }

        /// <summary>Fills the client form and saves it.</summary>
        static Action<Form> Fill(string name, string type, string department, Action<UCInfo> more = null)
        {
            return form =>
            {
                var info = Info(form);
                var cbType = F<ComboBox>(info, "cbType");
                var cbDepartment = F<ComboBox>(info, "cbDepartmentKeyin");
                F<TextBox>(info, "txtClientName").Text = name;
                // Matches on the ClientType objects the combo holds, by ClientTypeName; First
                // throws if the type is not listed.
                cbType.SelectedItem = cbType.Items.Cast<ClientType>().First(t => t.ClientTypeName == type);
                // A null department leaves the department box as the form set it.
                if (department != null)
                    cbDepartment.SelectedItem = cbDepartment.Items.Cast<DepartmentKeyin>().First(d => d.DepartmentName == department);
                // The extra fields are set after the type and department, so a callback that
                // changes the type acts last before the save.
                if (more != null) more(info);
                Click(info, "btnAdd");
            };
        }

        static ClientInfo Client(string name)
        {
            // Reads MainHandle's client cache rather than the table, so it sees what the screens
            // see; returns null when no client has the name.
            return MainHandle.ClientInfos.Values.FirstOrDefault(c => c.ClientName == name);
        }

        [Fact]
        public void DepartmentsAndTypesAreAddedRenamedAndDeletedFromTheTree()
        {
            using (var main = Open())
            {
                // With nothing selected the department is added at the top, which the
                // SuperiorOrganization of 0 checked below confirms; the Select that follows makes
                // the next add a child of it.
                Command(main, "添加科室", Input("销售部"));
                Select(main, "销售部");
                Command(main, "添加科室", Input("一组"));
                // A type is added at the root even while a department is selected, checked below
                // by its null Parent.
                Command(main, "添加类别", Input("会员"));

                var top = (DepartmentKeyin)Node(main, "销售部").Tag;
                var group = (DepartmentKeyin)Node(main, "一组").Tag;
                Assert.Equal(0, top.SuperiorOrganization);
                Assert.Equal(top.DepartmentID, group.SuperiorOrganization);
                // The child must also sit under its parent in the tree, not only in the model.
                Assert.Equal("一组", Node(main, "销售部").Nodes[0].Text);
                Assert.Null(Node(main, "会员").Parent);

                Select(main, "一组");
                Command(main, "修改科室", Input("二组"));
                // The rename is read back from the table by the department's ID, proving that the
                // write reached the database.
                Assert.Equal("二组", DbHelperOleDb.GetSingle("select DepartmentName from DepartmentKeyin where DepartmentID=" + group.DepartmentID));
                // The confirmation box is answered OK; the selection is still the renamed
                // department.
                Command(main, "删除科室", Ui.Press(DialogResult.OK));
                Select(main, "会员");
                Command(main, "删除类别", Ui.Press(DialogResult.OK));
                Assert.Null(Node(main, "二组"));
                Assert.Null(Node(main, "会员"));
            }
        }

        [Fact]
        public void AClientIsAddedWithPhotoTypeDepartmentAndBirthdaysThenEditedAndDeleted()
        {
            using (var main = Open())
            {
                Command(main, "添加科室", Input("客服部"));
                var birthday = new DateTime(1980, 5, 6);
                // Ticking checkBox1 goes with setting the father's birthday; the asserts below
                // expect that date to be stored and the children's birthday left unset.
                Command(main, "添加客户", Fill("张三", "伙伴", "客服部", info =>
                {
                    F<PictureBox>(info, "picbox").Image = new Bitmap(20, 20);
                    F<DateTimePicker>(info, "dtpBirthday").Value = birthday;
                    F<CheckBox>(info, "checkBox1").Checked = true;
                    F<DateTimePicker>(info, "dtpFatherBirthday").Value = birthday.AddYears(-25);
                    F<ComboBox>(info, "cbEducationalLevel").SelectedItem = "本科";
                }));
                var client = Client("张三");
                // A non-empty Pric shows that the picture box's image was saved with the client.
                Assert.True(client.Pric.Length > 0);
                // The chosen type 伙伴 is expected to carry ID 1 in the fresh database.
                Assert.Equal(1, client.ClientTypeID);
                Assert.Equal(birthday.AddYears(-25), client.FatherBirthday.Date);
                // The children's birthday was never set, so it keeps the value new DateTime(1, 1,
                // 1), which is DateTime.MinValue.
                Assert.Equal(new DateTime(1, 1, 1), client.ChildrenBirthday);

                // The department's clients load when it is selected; selecting it twice lists them once.
                Select(main, "客服部");
                // The client node appears under the department only after the department is
                // selected, so the test waits for it.
                Ui.WaitFor(() => Node(main, "客服部").Nodes.Count == 1);
                Select(main, "伙伴");
                Select(main, "客服部");
                // A fixed half-second deadline gives a second load time to add a duplicate node
                // before the count is read.
                var end = DateTime.Now.AddMilliseconds(500);
                Ui.WaitFor(() => DateTime.Now > end);
                Assert.Equal(1, Node(main, "客服部").Nodes.Count);

                // Editing from the tree keeps the education level.
                Select(main, "张三");
                // OnDoubleClick is protected, so it is called through reflection; it raises the
                // tree's DoubleClick as a user's double-click would, which opens the client form
                // for the selected node.
                Ui.Modal(() => typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Tree(main), new object[] { EventArgs.Empty }),
                    form => { var info = Info(form); F<TextBox>(info, "txtMobileNumber").Text = "13800138000"; Click(info, "btnAdd"); });
                // The new mobile number is read back from the table by ClientID.
                Assert.Equal("13800138000", DbHelperOleDb.GetSingle("select MobileNumber from ClientInfo where ClientID=" + client.ClientID));
                // The education level set at creation must survive an edit that never touched it.
                Assert.Equal("本科", DbHelperOleDb.GetSingle("select EducationalLevel from ClientInfo where ClientID=" + client.ClientID));

                Select(main, "张三");
                Command(main, "删除客户", Ui.Press(DialogResult.OK));
                Assert.Null(Client("张三"));
                // Removing the client also takes its node out from under the department.
                Assert.Empty(Node(main, "客服部").Nodes);
            }
        }

        /// <summary>Fills the search form's name box and searches, once its loader thread has listed the types.</summary>
        static Action<Form> Search(string name)
        {
            return form =>
            {
                var search = F<UCSelectClien>(form, "ucSelectClien1");
                // Equal counts between each combo box and the caches signal that the loader has
                // finished before the search is run.
                Ui.WaitFor(() => F<ComboBox>(search, "cbDepartmentKeyin").Items.Count == MainHandle.DepartmentKeyin.Count
                    && F<ComboBox>(search, "cbType").Items.Count == MainHandle.ClientTypes.Count);
                F<TextBox>(search, "txtClientName").Text = name;
                // On this control, btnAdd runs the search.
                Click(search, "btnAdd");
            };
        }

        [Fact]
        public void ClientsAreSearchedByNameAndByAnEmptyForm()
        {
            // Two clients with department -1 and type 1 are added straight through MainHandle, so
            // the search has known names to find.
            MainHandle.AddClientInfo(new List<ClientInfo> {
                new ClientInfo { ClientName = "查找甲", DepartmentID = -1, ClientTypeID = 1 },
                new ClientInfo { ClientName = "查找乙", DepartmentID = -1, ClientTypeID = 1 } });
            var found = new List<List<ClientInfo>>();
            // Only Query events are kept, each carrying the list one search produced, so two
            // searches give two lists.
            ClientInfoOperationEventHandler record = (m, t) => { if (t == OperationType.Query) found.Add(m); };
            // The handler is attached before the window opens, so any query raised while it opens
            // also lands in found; the Clear below drops those.
            MainHandle.ClientInfoOperation += record;
            using (var main = Open())
            {
                found.Clear();
                // The text typed contains a space, yet the assertion expects the single client
                // 查找乙, so the name search is expected to match across that space.
                Command(main, "查询客户", Search("查找 乙"));
                // An empty form sets no filter and is expected to return as many clients as
                // MainHandle caches.
                Command(main, "查询客户", Search(""));
                // The query events may arrive after the dialogs close, so the test waits for both
                // lists.
                Ui.WaitFor(() => found.Count == 2);
            }
            MainHandle.ClientInfoOperation -= record;
            // The name result is told apart by its size of one, so the check does not depend on
            // which list arrived first.
            var byName = found.First(l => l.Count == 1);
            Assert.Equal("查找乙", byName[0].ClientName);
            Assert.Equal(MainHandle.ClientInfos.Count, found.First(l => l != byName).Count);
        }

        static List<string> Listed(UCBirthday page)
        {
            // Takes each row's first-column text, which the asserts compare with client names.
            return F<ListView>(page, "lvList").Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
        }

        [Fact]
        public void BirthdaysAreListedForTheNextDaysAndForAChosenDate()
        {
            // One client turns a year older tomorrow; the other was born on 29 February 1980.
            MainHandle.AddClientInfo(new List<ClientInfo> {
                new ClientInfo { ClientName = "明天生日", DepartmentID = -1, Birthday = DateTime.Today.AddDays(1).AddYears(-30) },
                new ClientInfo { ClientName = "闰日生日", DepartmentID = -1, Birthday = new DateTime(1980, 2, 29) } });
            using (var main = Open())
            {
                var page = F<UCBirthday>(main, "ucBirthday");
                // btnQuanBu lists the coming days, so tomorrow's birthday is expected and the
                // leap-day client is not.
                Click(page, "btnQuanBu");
                Ui.WaitFor(() => Listed(page).Contains("明天生日"));
                Assert.DoesNotContain("闰日生日", Listed(page));


                // 29 February in a year without one falls on the 28th.
                Ui.Modal(() => Click(page, "btnSelect"), form =>
                {
                    // A 3-day range from 26 February 2027, a year with no 29 February, takes in
                    // the 28th, where the leap-day birthday is expected to fall.
                    F<DateTimePicker>(form, "dtpDay").Value = new DateTime(2027, 2, 26);
                    F<NumericUpDown>(form, "nudMaxDay").Value = 3;
                    Click(form, "btnOK");
                });
                Ui.WaitFor(() => Listed(page).Contains("闰日生日"));
                // The chosen range replaces the default list, so tomorrow's client drops out.
                Assert.DoesNotContain("明天生日", Listed(page));
            }
        }

        [Fact]
        public void AClientWithAnEmptyNameIsRefusedAndOnlyPartnersTakeADepartment()
        {
            // This test opens the client form without the main window, so the type and department
            // caches are loaded here.
            MainHandle.QueryClientType();
            MainHandle.QueryDepartmentKeyin();
            // Adds a department and a second type, 散客, so the form has a type other than 伙伴 to
            // switch to.
            MainHandle.AddDepartmentKeyin(new DepartmentKeyin { DepartmentName = "市场部" });
            MainHandle.AddClientType(new ClientType { ClientTypeName = "散客", TypeColor = "White" });
            bool enabled = true;
            using (var form = new frmUserInfo())
            {
                form.Show();
                // Saving with the name still empty must raise the empty-name warning as the last
                // message and leave the form open.
                Ui.Modal(() => Click(Info(form), "btnAdd"));
                Assert.Equal("客户名称不能为空,请输入客户名称", Ui.Messages.Last());
                Assert.True(form.Visible);

                // Fill first picks 伙伴 and 市场部; the callback then switches to 散客 and records
                // whether the department box is still enabled, just before the save.
                Fill("李四", "伙伴", "市场部", info =>
                {
                    var cbType = F<ComboBox>(info, "cbType");
                    cbType.SelectedItem = cbType.Items.Cast<ClientType>().First(t => t.ClientTypeName == "散客");
                    enabled = F<ComboBox>(info, "cbDepartmentKeyin").Enabled;
                })(form);
            }
            // After the switch the department box is expected to be disabled, and the client to be
            // saved with DepartmentID -1 despite the department picked earlier.
            Assert.False(enabled);
            Assert.Equal(-1, Client("李四").DepartmentID);
        }

        [Fact]
        public void InitialisingTheClientsLeavesTheTypesOnTheTree()
        {
            using (var main = Open())
            {
                // After ClineClear the tree's top level must list exactly the cached type names,
                // in the cache's order, since Assert.Equal compares the sequences.
                MainHandle.ClineClear();
                Assert.Equal(MainHandle.ClientTypes.Values.Select(t => t.ClientTypeName), Tree(main).Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }
    }
}
