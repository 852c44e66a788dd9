/*
 * Drives the main window, FormIndex, as a signed-in user would, against a test database that SetUp
 * resets before every test. Each test sets the static FunctionParam user and feature codes, builds
 * and shows the window inside Ui.Run, and reads its private controls through the Field and Call
 * reflection helpers. Ui.Run returns what each dialog showed while its action ran: message texts,
 * or form type names for forms. Its later arguments answer those dialogs in order. Windows stay
 * open across several Ui.Run calls and are closed in a finally through Close. Static state that
 * outlives a test (page size, settings, Authorizate.isClose) is put back by the test or by SetUp.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ALNOVIK.AppCommons;
using ALNOVIK.AppCommons.Common;
using ALNOVIK.TService.AppCode.Common;
using ALNOVIK.WinUI.Forms;
using Com.KHSYS.AppCode.Common;
using Com.KHSYS.AppCode.SysParam;
using LookupText;
using NUnit.Framework;
using static RaldeRa.Tests.Reflect;
using RaldeRa.Forms;
using RaldeRa.Forms.Index;

namespace RaldeRa.Tests
{
    /// <summary>
    /// Windows Forms controls must be created and used on a single-threaded apartment thread, so
    /// NUnit runs every test of the fixture on one.
    /// </summary>
    [TestFixture, Apartment(ApartmentState.STA)]
    public class MainWindowTests
    {
        [SetUp]
        public void Reset()
        {
            // Inserted rows and changed parameters from earlier tests would otherwise change what
            // the window loads.
            TestDb.Reset();
            // Close raises this flag only while a window closes; clearing it here also covers a
            // test that ended with it still raised.
            Authorizate.isClose = false;
        }

        /// <summary>Signs in an account of that role and rights with those feature codes and opens the main window.</summary>
        static FormIndex Open(string role, string rights, string codes)
        {
            // The window reads these statics while it loads, so they must be set before Show. The
            // rights and codes decide which menus and feature parts appear.
            FunctionParam.userEntity = new UserEntity { UserName = "u1", Nick = "张三", UserRole = role, Righttype = rights };
            FunctionParam.cusTabShow = codes;
            FormIndex f = new FormIndex();
            f.Show();
            return f;
        }

        static void Close(FormIndex f)
        {
            // With the flag down, closing the main window asks whether to end or hide to the tray
            // (see YesEndsNoHidesToTheTrayAndADoubleClickRestores). Raising it lets the window
            // close without a prompt.
            Authorizate.isClose = true;
            f.Close();
            // Gives the close handlers time to run before the flag drops again.
            Pump(100);
            Authorizate.isClose = false;
        }

        static string[] VisibleMenus(FormIndex f)
        {
            // Filters on Available rather than Visible. Visible reports false for items of a
            // drop-down that is not open, while Available keeps the state the window set from the
            // rights.
            return Field<ToolStripDropDownButton>(f, "btnSettings").DropDownItems.OfType<ToolStripMenuItem>()
                .Where(i => i.Available).Select(i => i.Text).ToArray();
        }

        /// <summary>
        /// Menus are compared by text, because VisibleMenus returns texts.
        /// </summary>
        static string MenuText(FormIndex f, string name) => Field<ToolStripMenuItem>(f, name).Text;

        [Test]
        public void OpensOnTheHomePageWithGroupButtonsAndStatus()
        {
            FormIndex f = null;
            // The 500 ms pump lets the startup timer fire once, which builds the home page and
            // stops the timer.
            Ui.Run(() => { f = Open("r", "16176,16190,16204,16272", "16146,16212,16242"); Pump(500); });
            try
            {
                // (the maximised state itself needs a window manager to show; Xvfb has none)
                Assert.That(Field<System.Windows.Forms.Timer>(f, "timerStartup").Enabled, Is.False);
                Assert.That(Field<Panel>(f, "panelMain").Controls[0], Is.InstanceOf<UCKHIndex>());
                Assert.That(f.Text, Is.EqualTo(StringLookup.Get(16570)));
                Assert.That(Field<ToolStripStatusLabel>(f, "statusCopyright").Text, Is.EqualTo(StringLookup.Get(16356) + "Copyright © 2026 我的公司 V1.0" + StringLookup.Get(16366)));
                Assert.That(Field<Label>(f, "lblDate").Text, Is.EqualTo(StringLookup.Get(16382)));
                Assert.That(ToolStripManager.Renderer, Is.InstanceOf<BaseFromRender>());
                ToolStrip bar = Field<ToolStrip>(f, "toolMain");
                Assert.That(bar.Items.Cast<ToolStripItem>().Select(i => i.Text).Take(4),
                    Is.EqualTo(new[] { StringLookup.Get(15184), "客户管理", "营销服务", "电话" }));
                // A group button's Tag lists module codes. OpenModule later opens two of these
                // same codes as tab names.
                Assert.That(bar.Items[1].Tag, Is.EqualTo("18018,18036,18116"));
                // every menu but the sales settings (that needs its role)
                Assert.That(VisibleMenus(f), Has.Length.EqualTo(12).And.No.EqualTo(MenuText(f, "menuSal")));
                // Clicking a group button swaps the home tab for the modules tab.
                bar.Items[2].PerformClick();
                Assert.That(Field<TabControl>(f, "tabModules").Visible && !Field<TabControl>(f, "tabHome").Visible);
            }
            finally
            {
                Close(f);
            }
        }

        [Test]
        public void AnAccountWithoutCodesSeesMyAccountEmailAndAboutOnly()
        {
            FormIndex f = null;
            // With empty rights and no feature codes, only the three menus that need neither stay
            // available.
            Ui.Run(() => f = Open("r", "", ""));
            Close(f);
            // The menu items keep their Available state after the window closes, so they can be
            // read after Close.
            Assert.That(VisibleMenus(f), Is.EquivalentTo(new[] { MenuText(f, "menuMyAccount"), MenuText(f, "menuEmail"), MenuText(f, "menuAbout") }));
        }

        [Test]
        public void LoadReadsTheSettingsSetsTheHandOversAndStartsTheSenderAndTheTelephoneBox()
        {
            // A page size of 30 must reach both page-size statics. The pending sms row gives the
            // sender started during load something to send.
            TestDb.Exec("update sysparam set pvalue = '30' where ptype = '16918'; insert into sms_send (mobile, content) values ('13800000000', 'hi')");
            FormIndex f = null;
            try
            {
                Ui.Run(() =>
                {
                    // Opening with this single feature code turns on the alarm flag and the
                    // telephone-box timer as the window loads.
                    f = Open("r", "", StringLookup.Get(17020));
                    Assert.That(Field<bool>(f, "isAlarm"), Is.True);
                    Assert.That(Field<System.Windows.Forms.Timer>(f, "timerTelInit").Enabled, Is.True);
                    // The 1500 ms pump lets the telephone timer fill the channel list and the
                    // sender mark the queued message.
                    Pump(1500);
                });
                Assert.That(FunctionParam.pageSize, Is.EqualTo(30));
                Assert.That(ALNOVIK.TService.AppCode.Rule.BusinessRule.PAGESIZE, Is.EqualTo(30));
                // Load hands these callbacks to other parts of the program, each bound to this
                // window instance.
                Assert.That(FunctionParam.callPhone.Target, Is.SameAs(f));
                Assert.That(ALNOVIK.AppDefine.AppCode.DefineService.showCustEdit.Target, Is.SameAs(f));
                Assert.That(FunctionParam.noticeshow.Target, Is.SameAs(f));
                Assert.That(Field<ComboBox>(f, "comboChannel").Items.Count, Is.EqualTo(2));
                Assert.That(TestDb.Scalar("select stat from sms_send"), Is.EqualTo("sent"));
            }
            finally
            {
                Close(f);
                // Page size lives in statics shared by every later test, so it goes back to 20.
                FunctionParam.pageSize = ALNOVIK.TService.AppCode.Rule.BusinessRule.PAGESIZE = 20;
            }
        }

        [Test]
        public void BaseSettingsGiveTheFeatureCodesAndTheUserGroupsAreLoaded()
        {
            TestDb.Exec("update sysparam set pvalue = '16146,17020' where pname = 'cusTabShow'");
            // Reading the base parameter group fills FunctionParam.cusTabShow from the sysparam
            // row changed above.
            new SysParamService().GetParamList(ParamEnum.Param_Base);
            SysService.InitUserGroup();
            Assert.That(FunctionParam.cusTabShow, Is.EqualTo("16146,17020"));
            Assert.That(SysService.dtUserGroup.Rows[0]["groupcode"], Is.EqualTo("24298"));
            // Asking for a parameter name that has no row gives an empty string.
            Assert.That(new SysParamService().GetParamInfo("16594", "nothing"), Is.EqualTo(""));
        }

        [Test]
        public void YesEndsNoHidesToTheTrayAndADoubleClickRestores()
        {
            FormIndex f = null;
            Ui.Run(() => { f = Open("r", "", ""); Pump(300); });
            // Closing with the flag down shows the prompt. Answering Yes ends the program, so the
            // window is disposed.
            var seen = Ui.Run(() => { f.Close(); Pump(100); }, Ui.Answer(DialogResult.Yes));
            Assert.That(seen, Is.EqualTo(new[] { StringLookup.Get(17090) }));
            Assert.That(f.IsDisposed);
            Ui.Run(() => { f = Open("r", "", ""); Pump(300); });
            try
            {
                // Answering No hides the window, removes it from the taskbar and shows the tray
                // icon instead.
                seen = Ui.Run(() => { f.Close(); Pump(300); }, Ui.Answer(DialogResult.No));
                Assert.That(seen[0], Is.EqualTo(StringLookup.Get(17090)));
                Assert.That(!f.Visible && !f.ShowInTaskbar && Field<NotifyIcon>(f, "notifyIcon").Visible);
                // The tray handler is called directly with null sender and arguments, as a
                // double-click would trigger it.
                Call(f, "notifyIcon_MouseDoubleClick", null, null);
                Assert.That(f.Visible && f.ShowInTaskbar && !Field<NotifyIcon>(f, "notifyIcon").Visible);
            }
            finally
            {
                Close(f);
            }
        }

        [Test]
        public void SignedInElsewhereShowsFormExitWhichEndsTheProgram()
        {
            FormIndex f = null;
            Ui.Run(() => f = Open("r", "", ""));
            // Load starts a background thread that checks the login.
            Assert.That(Field<Thread>(f, "loginCheckThread").IsAlive);
            // what the check does on another login code
            Authorizate.isClose = true;
            // The flag raised just above keeps the ending from prompting. SetUp lowers it for the
            // next test. Closing the FormExit dialog ends the program.
            var seen = Ui.Run(() => { Call(f, "InvokeShowBackup"); Pump(100); }, x => x.Close());
            Assert.That(seen, Is.EqualTo(new[] { "FormExit" }));
            Assert.That(f.IsDisposed);
        }

        [Test]
        public void TheLicenceCheckRunsTwoSecondsAfterLoadWhateverTheSettings()
        {
            string log = Path.Combine(FunctionParam.AppPath, "log", DateTime.Now.ToString("yyyy-MM-dd") + ".log");
            // The log's current length is remembered so that only the lines this test adds are
            // searched.
            long logged = File.Exists(log) ? new FileInfo(log).Length : 0;
            // a debug key in the main settings does not pass the check (the program's start reads them)
            QCommon.SetConfiguration("debug", "true");
            FormIndex f = null;
            try
            {
                // PreLoad reads the settings as program start does, so the debug key is in force
                // when the window opens.
                new UIForm().PreLoad();
                // The 2500 ms pump is longer than the two-second delay before the licence check.
                Ui.Run(() => { f = Open("r", "", ""); Pump(2500); });
                // After one run the licence timer is stopped, whatever the check found.
                Assert.That(Authorizate.isXYB && !Field<System.Windows.Forms.Timer>(f, "timerAuth").Enabled);
                // the licence query (a hidden string) was sent and failed soft; Mono's WebBrowser
                // has no engine here, so the navigation to the licence address is not seen
                byte[] bytes = File.ReadAllBytes(log);
                // Decodes only the bytes written since the length taken above.
                string text = Encoding.UTF8.GetString(bytes, (int)logged, bytes.Length - (int)logged);
                Assert.That(text, Does.Contain(":: " + StringLookup.Get(20244)));
            }
            finally
            {
                QCommon.SetConfiguration("debug", "");
                Close(f);
            }
        }

        [Test]
        public void StatusLinksOpenTheListedAddressTheDocumentsAndTheSite()
        {
            HttpListener listener = new HttpListener();
            // A random port in 20000–40000 makes a clash with another listener unlikely.
            int port = new Random().Next(20000, 40000);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                HttpListenerContext c = listener.GetContext();
                byte[] body = Encoding.UTF8.GetBytes("V9 http://127.0.0.1:1/a@0 http://127.0.0.1:1/b");
                c.Response.OutputStream.Write(body, 0, body.Length);
                c.Response.Close();
            }) { IsBackground = true }.Start();
            // The current address setting is kept so the finally block can restore it.
            string old = QCommon.GetCopyright(StringLookup.Get(20614));
            QCommon.WriteSetting(QCommon.CopyrightConfig, StringLookup.Get(20614), "http://127.0.0.1:" + port + "/");
            // The window is never shown. The status handlers are called directly and the window is
            // disposed at the end.
            FormIndex f = new FormIndex();
            try
            {
                var seen = Ui.Run(() =>
                {
                    Call(f, "statusCopyright_Click", null, EventArgs.Empty);
                    Call(f, "statusDoc1_Click", null, EventArgs.Empty);
                    Call(f, "statusDoc2_Click", null, EventArgs.Empty);
                    Call(f, "statusWeb_Click", null, EventArgs.Empty);
                });
                Assert.That(seen[0], Does.Contain("http://127.0.0.1:1/b"));
                // The remaining three clicks must each open exactly one of the three targets.
                Assert.That(seen.Skip(1), Has.Exactly(1).Contains(StringLookup.Get(22978))
                    .And.Exactly(1).Contains(StringLookup.Get(23034)).And.Exactly(1).Contains(StringLookup.Get(23212)));
            }
            finally
            {
                QCommon.WriteSetting(QCommon.CopyrightConfig, StringLookup.Get(20614), old);
                listener.Close();
                f.Dispose();
            }
        }

        /// <summary>Opens the module tab of that name in a signed-in main window; its list, loaded.</summary>
        static GridList OpenModule(FormIndex f, string name)
        {
            // OpenTab picks the module from the tab's name. Name and Tag are both set to the code.
            Call(f, "OpenTab", new TabPage { Name = name, Tag = name });
            // The opened module replaces whatever panelMain held, so it is the panel's only
            // control.
            GridList list = (GridList)Field<Panel>(f, "panelMain").Controls[0];
            // The grid is filled here, so the double-click helpers have rows to act on.
            list.LoadList();
            return list;
        }

        static void DoubleClick(DataGridView grid, int row)
        {
            // OnCellDoubleClick is protected, so it is raised by reflection for column 0 of the
            // given row.
            Call(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, row));
        }

        [Test]
        public void DoubleClickedCustomerOpensForEditingOrIsNotFound()
        {
            // Two customers, told apart afterwards by cf11.
            TestDb.Exec("insert into cf_customer (cf00, cf01, cf11) values ('S1', '李四', '7'), ('S2', '王五', '8')");
            FormIndex f = null;
            Ui.Run(() => f = Open("r", "", ""));
            try
            {
                GridList list = OpenModule(f, "18018");
                Assert.That(list, Is.TypeOf<Com.KHSYS.Forms.Customer.UCCustomer>());
                string act = null;
                // The FormShow answer sets the cf01 field row to a new name and saves. The update
                // must reach the customer in grid row 0.
                var seen = Ui.Run(() => DoubleClick(list.Grid, 0), x =>
                {
                    var show = (Com.KHSYS.Forms.Customer.FormShow)x;
                    act = Com.KHSYS.Forms.Customer.FormShow.act;
                    show.gridFields.Rows.Cast<DataGridViewRow>().First(r => "cf01".Equals(r.Cells["field"].Value)).Cells["value"].Value = "张三";
                    show.btnSave.PerformClick();
                });
                Assert.That(seen, Is.EqualTo(new[] { "FormShow" }));
                Assert.That(act, Is.EqualTo("edit"));
                Assert.That(TestDb.Scalar("select cf01 from cf_customer where cf11 = '7'"), Is.EqualTo("张三"));
                // a row whose customer is gone
                TestDb.Exec("delete from cf_customer where cf00 = 'S2'");
                Assert.That(Ui.Run(() => DoubleClick(list.Grid, 1), Ui.Answer(DialogResult.OK)), Is.EqualTo(new[] { "未找到对应的客户信息请核实!" }));
            }
            finally
            {
                Close(f);
            }
        }

        [Test]
        public void DoubleClickedNoticeShowsTheNoticesOfItsTypeAndKey()
        {
            // Of the four notices, only two share both type and key with the first row, so the
            // opened form lists two.
            TestDb.Exec("insert into kh_notice (ntype, title, mainkey) values ('see', 'a', 'S1'), ('see', 'b', 'S1'), ('see', 'c', 'S2'), ('sms', 'd', 'S1')");
            FormIndex f = null;
            Ui.Run(() => f = Open("r", "", ""));
            try
            {
                GridList list = OpenModule(f, "18116");
                Assert.That(list, Is.TypeOf<Com.KHSYS.Forms.Notice.UCNotice>());
                string got = null;
                var seen = Ui.Run(() => DoubleClick(list.Grid, 0), x =>
                {
                    var n = (Com.KHSYS.Forms.Notice.FormNotice)x;
                    got = n.stype + "," + n.smainkey + "," + n.act + "," + n.gridNotice.Rows.Count;
                    x.Close();
                });
                Assert.That(seen, Is.EqualTo(new[] { "FormNotice" }));
                Assert.That(got, Is.EqualTo("see,S1,edit,2"));
            }
            finally
            {
                Close(f);
            }
        }
    }
}
