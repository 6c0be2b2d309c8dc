/*
 * xUnit tests drive the main window and its pages by reaching private controls and performing
 * clicks, checking the message each failure shows while the account server never answers. Open
 * shows frmMain and waits for the login form it raises; most tests close that form at once. Click
 * clears Ui.Messages, runs the click through Ui.Modal and returns the one message captured. It
 * returns null when there is none and throws when there is more than one. The tests set static
 * state on MainHandle directly, so each relies on those values holding between its steps and
 * restores them where it changes the login.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DiectMaketing.Class;
using DiectMaketing.UserControls;
using WinFormsLibrary;
using Xunit;

namespace DiectMaketing.Tests
{
    /// <summary>
    /// The account jobs on the main window; the account server (127.0.0.1) does not answer.
    /// </summary>
    public class AccountTests
    {
        static AccountTests()
        {
            // A static constructor runs once per test run, before the class is first used, so all
            // these tests share one fresh database rather than each getting its own.
            TestBase.FreshDatabase();
        }

        /// <summary>Opens the main window as the program does; its login box opens once it is shown.</summary>
        static frmMain Open(out frmLogin login)
        {
            var main = new frmMain();
            main.Show();
            Ui.WaitFor(() => Application.OpenForms.OfType<frmLogin>().Any());
            login = Application.OpenForms.OfType<frmLogin>().First();
            return main;
        }

        static T Page<T>(frmMain main) where T : Control
        {
            // Selects the first tab whose first control is a T, which throws if there is none.
            // DoEvents lets the selection's events run before the control is returned.
            TabPage page = main.tabPages.TabPages.Cast<TabPage>().First(p => p.Controls[0] is T);
            main.tabPages.SelectedTab = page;
            Application.DoEvents();
            return (T)page.Controls[0];
        }

        static string Click(object owner, string button)
        {
            Ui.Messages.Clear();
            Ui.Modal(() => Ui.Field<Button>(owner, button).PerformClick());
            return Ui.Messages.SingleOrDefault();
        }

        [Fact]
        public void LoginWithoutServerSaysSoAndGoesOn()
        {
            frmLogin login;
            using (var main = Open(out login))
            {
                Ui.Field<TextBox>(login, "tbUserName").Text = "zhangsan";
                Ui.Field<TextBox>(login, "tbUserPwd").Text = "secret1";
                Assert.Equal("登录失败！请检查网络是否正常.", Click(login, "btnLogin"));
                // Even though the login fails, the typed password is still stored on MainHandle,
                // the login form is disposed and the main window stays visible.
                Assert.False(MainHandle.Login);
                Assert.Equal("secret1", MainHandle.UserPwd);
                Assert.True(login.IsDisposed);
                Assert.True(main.Visible);
            }
        }

        [Fact]
        public void ChangePasswordRefusesEmptyAndWrongOldPasswordAndFailsWithoutServer()
        {
            frmLogin login;
            using (var main = Open(out login))
            {
                login.Close();
                MainHandle.UserName = "lisi";
                MainHandle.UserPwd = "old1";
                var page = Page<UCChangePassWord>(main);
                // tboldpassword holds the user name set above; the old password itself is typed
                // into tboldpwd.
                Assert.Equal("lisi", Ui.Field<TextBox>(page, "tboldpassword").Text);
                Ui.Field<TextBox>(page, "tbnewpassword").Text = "new1";
                Ui.Field<TextBox>(page, "tbcomfirmpassword").Text = "new1";
                // The three clicks pass the checks in order: empty old password, old password
                // unlike MainHandle.UserPwd, then the unreachable server.
                Assert.Equal("原密码不能为空", Click(page, "btnalter"));
                Ui.Field<TextBox>(page, "tboldpwd").Text = "bad";
                Assert.Equal("原密码不正确", Click(page, "btnalter"));
                Ui.Field<TextBox>(page, "tboldpwd").Text = "old1";
                Assert.Equal("修改失败！请检查网络是否正常.", Click(page, "btnalter"));

                // 取消 empties the passwords and keeps the account.
                Click(page, "btncancel");
                Assert.Equal("lisi", Ui.Field<TextBox>(page, "tboldpassword").Text);
                Assert.Equal("", Ui.Field<TextBox>(page, "tboldpwd").Text);
            }
        }

        [Fact]
        public void ChosenNumbersArriveOnSmsPageAndSendFailsAccountCheck()
        {
            frmLogin login;
            using (var main = Open(out login))
            {
                login.Close();
                // ShowSms is private, so it is found and invoked through reflection.
                MethodInfo showSms = typeof(frmMain).GetMethod("ShowSms", BindingFlags.NonPublic | BindingFlags.Instance);
                main.tabPages.SelectedIndex = 1;
                showSms.Invoke(main, new object[] { new List<string> { "13800000001", "13800000002" } });
                showSms.Invoke(main, new object[] { new List<string> { "13800000002", "13900000003" } });
                // The second list repeats 13800000002 and the null list adds nothing, so the box
                // ends with three distinct numbers in first-seen order.
                showSms.Invoke(main, new object[] { null });
                Application.DoEvents();
                var send = (USSend)main.tabPages.SelectedTab.Controls[0];
                var sms = Ui.Field<UCSms>(send, "ucSms1");
                Assert.Equal(new object[] { "13800000001", "13800000002", "13900000003" },
                    Ui.Field<ListBox>(sms, "lbPhones").Items.Cast<object>().ToArray());
                Assert.Equal("发送失败！请检查网络是否正常.", Click(sms, "btnSend"));
            }
        }

        [Fact]
        public void AccountStripFollowsLoginAndPicksAllId()
        {
            frmLogin login;
            using (var main = Open(out login))
            {
                login.Close();
                var strip = Ui.Field<UCUserAll>(Page<USSend>(main), "ucUserAll1");
                var box = Ui.Field<ComboBox>(strip, "cbAllId");
                // The box stays empty while MainHandle.Login is false. Setting Login to true fills
                // it with the ALL_ID values 3 and 8.
                Assert.Empty(box.Items);
                MainHandle.UserAllData[3] = new userallData { ALL_ID = 3 };
                MainHandle.UserAllData[8] = new userallData { ALL_ID = 8 };
                MainHandle.Login = true;
                Assert.Equal(new object[] { 3, 8 }, box.Items.Cast<object>().ToArray());
                // Choosing an item writes it to MainHandle.DefAllId.
                box.SelectedItem = 8;
                Assert.Equal(8, MainHandle.DefAllId);
                // Resets the shared static state so that later tests start logged out with no
                // accounts.
                MainHandle.Login = false;
                MainHandle.UserAllData.Clear();
            }
        }
    }
}
