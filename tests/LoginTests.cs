/*
 * Tests start-up and login against a database and configuration reset before each test: first-run
 * registration, its input checks, good and bad logins, the links on the login window and the
 * database settings dialog. Start runs Program.Start under Ui.Run, and each handler deals in turn
 * with the next window or message that opens; the returned list holds their names or texts. SetUp
 * stores member id 23466 under MemberKey, saves a remembered user and inserts a matching account
 * whose password is stored as md5('pw1'). Some tests change static flags or the database config
 * file and put them back in finally blocks.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ALNOVIK.AppCommons;
using ALNOVIK.AppCommons.Common;
using ALNOVIK.TService.AppCode.DAO;
using Com.KHSYS.AppCode.NewSys;
using NUnit.Framework;
using static RaldeRa.Tests.Reflect;
using RaldeRa.AppCode.SysParam;
using RaldeRa.Forms;
using RaldeRa.Forms.User;

namespace RaldeRa.Tests
{
    [TestFixture, Apartment(System.Threading.ApartmentState.STA)]
    public class LoginTests
    {
        /// <summary>
        /// This is the configuration key for the member id; an empty value at start-up makes the
        /// program open registration rather than login.
        /// </summary>
        static readonly string MemberKey = LookupText.StringLookup.Get(24318);
        /// <summary>
        /// Expected for a wrong password on an existing account, while the account stored with an
        /// upper-case hash gets a different message.
        /// </summary>
        const string NotFound = "错误:该账户不存在,请检查你的输入";

        [SetUp]
        public void Reset()
        {
            // takes a quit an earlier test's Application.Exit left for the next message loop (Mono)
            Application.DoEvents();
            TestDb.Reset();
            QCommon.SetConfiguration(MemberKey, "23466");
            FunctionParam.Memberid = "23466";
            QCommon.SaveUserXml(new UserEntity { UserName = "zhang", UserPass = "", Tid = "false" });
            // The group and role ids inserted here are expected to be resolved later to the texts
            // 默认组别 and 默认角色.
            TestDb.Exec("insert into wj_user(memberid, username, userpass, nick, usergroup, userrole, righttype, rightscope, rightmod) "
                + "values ('23466', 'zhang', md5('pw1'), '小张', '24298', '24306', '16176', 'A|B', 'm1')");
        }

        /// <summary>
        /// Runs the program; Mono keeps the quit of its Application.Exit for the next message
        /// loop, so it is taken here.
        /// </summary>
        static System.Collections.Generic.List<string> Start(params Action<Form>[] handlers)
        {
            var seen = Ui.Run(Program.Start, handlers);
            Application.DoEvents();
            return seen;
        }

        /// <summary>Runs an action after the current timer tick, so its dialogs reach the next handlers.</summary>
        static void Later(Form f, Action a)
        {
            // The handler returns before the queued action runs, so a dialog that the action opens
            // is passed to the next handler instead of blocking this one.
            f.BeginInvoke(a);
        }

        [Test]
        public void FirstRunRegistersTheAccount()
        {
            // An empty member id makes Program.Start show FormReg first.
            QCommon.SetConfiguration(MemberKey, "");
            string member = null, remembered = null;
            var seen = Start(
                f =>
                {
                    member = Field<TextBox>(f, "memberIdTextBox").Text;
                    Field<TextBox>(f, "nickTextBox").Text = "小王";
                    Field<TextBox>(f, "mobileTextBox").Text = "13800138000";
                    Field<TextBox>(f, "emailTextBox").Text = "12345";
                    Later(f, () => Field<Button>(f, "registerButton").PerformClick());
                },
                Ui.Answer(DialogResult.Yes),
                Ui.Answer(DialogResult.OK),
                f => { remembered = Field<TextBox>(f, "txtUserName").Text; f.Close(); });

            // The sequence is: registration, a question built from 24190 + member id + 24214 and
            // answered Yes, a notice answered OK, then the login window with the member id filled
            // in as the user name.
            Assert.That(seen, Is.EqualTo(new[] { "FormReg", "24190" + "23466" + "24214", "24344", "FormLogin" }));
            Assert.That(member, Is.EqualTo("23466"));
            Assert.That(remembered, Is.EqualTo("23466"));
            // The registered account uses the member id as its user name, and its password is
            // stored as md5 of '24272'.
            Assert.That(TestDb.Scalar("select concat_ws('|', username, nick, useremail, usergroup, userrole, userpass = md5('24272')) from wj_user where memberid = '23466' and username = '23466'"),
                Is.EqualTo("23466|小王|12345|24298|24306|1"));
            Assert.That(QCommon.GetConfig(MemberKey), Is.EqualTo("23466"));
            // The remembered password is the stored hash, not the plain text.
            Assert.That(QCommon.GetUserConfig("password"), Is.EqualTo(TestDb.Scalar("select md5('24272')")));
        }

        [Test]
        public void RegistrationChecksKeepTheDialogOpen()
        {
            QCommon.SetConfiguration(MemberKey, "");
            FormReg reg = new FormReg();
            // Each case holds a nick, a mobile, an email and the one message expected: an empty
            // nick, a 10-digit or non-digit mobile, and an email of "1234" or "1234a".
            string[][] cases =
            {
                new[] { "", "13800138000", "12345", "24082" },
                new[] { "n", "1380013800", "12345", "24114" },
                new[] { "n", "1380013800a", "12345", "24114" },
                new[] { "n", "13800138000", "1234", "24152" },
                new[] { "n", "13800138000", "1234a", "24152" },
            };
            foreach (string[] c in cases)
            {
                Field<TextBox>(reg, "nickTextBox").Text = c[0];
                Field<TextBox>(reg, "mobileTextBox").Text = c[1];
                Field<TextBox>(reg, "emailTextBox").Text = c[2];
                Assert.That(Ui.Run(() => Call(reg, "ValidateAndRegister"), Ui.Answer(DialogResult.OK)), Is.EqualTo(new[] { c[3] }), c[3]);
            }
            // No at the question writes nothing; a member already registered gives the error and saves nothing.
            Field<TextBox>(reg, "emailTextBox").Text = "12345";
            // Answering No to the confirmation question writes no account.
            Ui.Run(() => Call(reg, "ValidateAndRegister"), Ui.Answer(DialogResult.No));
            Assert.That(TestDb.Scalar("select count(*) from wj_user where memberid = '23466' and username = '23466'"), Is.EqualTo("0"));
            TestDb.Exec("insert into wj_user(memberid, username) values ('23466', '23466')");
            var seen = Ui.Run(() => Call(reg, "ValidateAndRegister"), Ui.Answer(DialogResult.Yes), Ui.Answer(DialogResult.OK));
            Assert.That(seen[1], Is.EqualTo("注册用户错误"));
            // After the duplicate-account error the dialog keeps no result and stays undisposed,
            // and the member key stays empty.
            Assert.That(reg.DialogResult, Is.EqualTo(DialogResult.None));
            Assert.That(reg.IsDisposed, Is.False);
            Assert.That(QCommon.GetConfig(MemberKey), Is.EqualTo(""));
            reg.Dispose();
        }

        [Test]
        public void GoodLoginOpensTheMainWindowAndRemembersThePassword()
        {
            bool home = false;
            // The flag is set only for this run and cleared in finally, so the other tests see its
            // default.
            ALNOVIK.TService.AppCode.Common.Authorizate.isClose = true;
            try
            {
                var seen = Start(
                    f =>
                    {
                        Field<TextBox>(f, "txtUserPass").Text = "pw1";
                        Field<CheckBox>(f, "checkBoxSavePass").Checked = true;
                        Later(f, () => Call(f, "BtnLogin_Click", null, EventArgs.Empty));
                    },
                    f =>
                    {
                        // Keeps pumping messages for up to 10 seconds until the main window shows
                        // its home tab.
                        DateTime until = DateTime.Now.AddSeconds(10);
                        while (!Field<Control>(f, "tabHome").Visible && DateTime.Now < until)
                        {
                            Application.DoEvents();
                            Thread.Sleep(20);
                        }
                        home = Field<Control>(f, "tabHome").Visible;
                        f.Close();
                    });
                // Only the first two windows are checked, because more may appear while the main
                // window loads.
                Assert.That(seen.GetRange(0, 2), Is.EqualTo(new[] { "FormLogin", "FormIndex" }));
            }
            finally
            {
                ALNOVIK.TService.AppCode.Common.Authorizate.isClose = false;
            }
            Assert.That(home, Is.True);
            UserEntity u = FunctionParam.userEntity;
            Assert.That(new[] { u.UserName, u.Nick, u.UserGroup, u.UserGroupText, u.UserRole, u.UserRoleText, u.Righttype, u.Rightscope, u.Rightmod },
                Is.EqualTo(new[] { "zhang", "小张", "24298", "默认组别", "24306", "默认角色", "16176", "A|B", "m1" }));
            Assert.That(QCommon.GetUserConfig("savepass"), Is.EqualTo("true"));
            // A successful login writes a sys_login row whose usercode matches
            // FunctionParam.userCode.
            Assert.That(new NewService().GetData("sys_login", "usercode", "username = 'zhang'").Rows[0][0], Is.EqualTo(FunctionParam.userCode));

            string user = null, pass = null;
            // Because the password was saved, a second start is expected to fill in both the name
            // and the password.
            Start(f => { user = Field<TextBox>(f, "txtUserName").Text; pass = Field<TextBox>(f, "txtUserPass").Text; Call(f, "LblClose_Click", null, EventArgs.Empty); });
            Assert.That(user + "/" + pass, Is.EqualTo("zhang/pw1"));
        }

        [Test]
        public void BadLoginsSayWhyAndStayOnTheWindow()
        {
            FormLogin login = new FormLogin();
            login.Show();
            // This account's password hash is stored in upper case, and logging in with it gives
            // the account-or-password error.
            TestDb.Exec("insert into wj_user(memberid, username, userpass) values ('23466', 'li', upper(md5('pw2')))");
            string[][] cases =
            {
                new[] { "zhang", "wrong", NotFound },
                new[] { "li", "pw2", "错误:登录账户或密码错误" },
                new[] { "", "pw1", "请输入用户信息" },
                new[] { "zhang", "", "请输入用户信息" },
            };
            foreach (string[] c in cases)
            {
                Field<TextBox>(login, "txtUserName").Text = c[0];
                Field<TextBox>(login, "txtUserPass").Text = c[1];
                // Pressing Return in the form submits the login; each failure gives one message
                // and leaves the window open.
                var seen = Ui.Run(() => Call(login, "FormLoginKeyDown", login, new KeyEventArgs(Keys.Return)), Ui.Answer(DialogResult.OK));
                Assert.That(seen, Is.EqualTo(new[] { c[2] }), c[0] + "/" + c[1]);
                Assert.That(login.Visible, Is.True);
            }
            // No failed attempt may write a sys_login row.
            Assert.That(TestDb.Scalar("select count(*) from sys_login"), Is.EqualTo("0"));
            login.Dispose();
        }

        [Test]
        public void LoginLinksAndDatabaseSettings()
        {
            string cfg = Path.Combine(FunctionParam.AppPath, "Config", "db.cfg");
            // The config file is saved here and written back in finally, and Reload brings the old
            // settings back into use for later tests.
            string saved = File.ReadAllText(cfg);
            bool setupShown = true, portRefused = false;
            try
            {
                var seen = Start(
                    f =>
                    {
                        setupShown = Field<Control>(f, "lblSetup").Visible;
                        Later(f, () =>
                        {
                            // The two links are each expected to raise one message answered OK,
                            // then the setup link opens FormDbSetup, and Escape ends the login
                            // window.
                            Call(f, "lblTwoWorld_Click", null, EventArgs.Empty);
                            Call(f, "lblUserOption_Click", null, EventArgs.Empty);
                            Call(f, "LblSetup_Click", null, EventArgs.Empty);
                            Call(f, "FormLoginKeyDown", f, new KeyEventArgs(Keys.Escape));
                        });
                    },
                    Ui.Answer(DialogResult.OK),
                    Ui.Answer(DialogResult.OK),
                    f =>
                    {
                        // a port that is not a number is refused and nothing is written
                        string port = f.Controls["dbport"].Text;
                        f.Controls["dbname"].Text = "other_db";
                        f.Controls["dbport"].Text = "abc";
                        ((Form)f).AcceptButton.PerformClick();
                        // A refused port counts only if the dialog is still open and neither
                        // setting has changed on disk.
                        portRefused = f.Visible && QCommon.ReadSetting(ExecuteData.DbConfig, "dbport") == port
                            && QCommon.ReadSetting(ExecuteData.DbConfig, "dbname") != "other_db";
                        f.Controls["dbport"].Text = port;
                        ((Form)f).AcceptButton.PerformClick();
                    },
                    Ui.Answer(DialogResult.OK));
                Assert.That(seen.Count, Is.EqualTo(5));
                Assert.That(seen[3], Is.EqualTo("FormDbSetup"));
                Assert.That(seen[4], Is.EqualTo("端口必须是数字"));
                Assert.That(portRefused, Is.True);
                Assert.That(setupShown, Is.False);
                Assert.That(QCommon.ReadSetting(ExecuteData.DbConfig, "dbname"), Is.EqualTo("other_db"));
                // Settings the dialog left untouched, such as the server, keep their old values.
                Assert.That(QCommon.ReadSetting(ExecuteData.DbConfig, "dbserver"), Is.EqualTo("127.0.0.1"));
                // the new settings are in use at once: that database does not exist
                Assert.That(new NewService().GetData("wj_user", "username", "1=1"), Is.Null);
            }
            finally
            {
                File.WriteAllText(cfg, saved);
                ExecuteData.Reload();
            }
            // Once the original file is back and reloaded, the reset database with its one account
            // is reachable again.
            Assert.That(new NewService().GetData("wj_user", "username", "1=1").Rows.Count, Is.EqualTo(1));
        }

        [Test]
        public void UIFormPreloadsTheRunFolderNameAndScripts()
        {
            UIForm ui = new UIForm();
            // Clearing the scripts first means that finding UserService.UserLogin afterwards
            // proves PreLoad loaded them.
            ALNOVIK.AppCommons.SQLScript.Scripts.Clear();
            ui.PreLoad();
            Assert.That(FunctionParam.AppPath, Is.EqualTo(Application.StartupPath));
            Assert.That(FunctionParam.SoftName, Is.EqualTo("客户管理系统"));
            Assert.That(ui.Text, Is.EqualTo("客户管理系统"));
            Assert.That(ALNOVIK.AppCommons.SQLScript.Scripts.ContainsKey("UserService.UserLogin"), Is.True);
            ui.Dispose();
        }
    }
}
