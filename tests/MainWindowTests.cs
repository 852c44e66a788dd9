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
using Com.KHSYS.AppCode.SysParam;
using LookupText;
using NUnit.Framework;
using static RaldeRa.Tests.Reflect;
using RaldeRa.Forms;
using RaldeRa.Forms.Index;

namespace RaldeRa.Tests
{
    [TestFixture, Apartment(ApartmentState.STA)]
    public class MainWindowTests
    {
        [SetUp]
        public void Reset()
        {
            TestDb.Reset();
            Authorizate.isClose = false;
        }

        /// <summary>Signs in an account of that role and rights with those feature codes and opens the main window.</summary>
        static FormIndex Open(string role, string rights, string codes)
        {
            FunctionParam.userEntity = new UserEntity { UserName = "u1", Nick = "张三", UserRole = role, Righttype = rights };
            FunctionParam.cusTabShow = codes;
            FormIndex f = new FormIndex();
            f.Show();
            return f;
        }

        static void Close(FormIndex f)
        {
            Authorizate.isClose = true;
            f.Close();
            Pump(100);
            Authorizate.isClose = false;
        }

        static string[] VisibleMenus(FormIndex f)
        {
            return Field<ToolStripDropDownButton>(f, "btnSettings").DropDownItems.OfType<ToolStripMenuItem>()
                .Where(i => i.Available).Select(i => i.Text).ToArray();
        }

        static string MenuText(FormIndex f, string name) => Field<ToolStripMenuItem>(f, name).Text;

        [Test]
        public void OpensOnTheHomePageWithGroupButtonsAndStatus()
        {
            FormIndex f = null;
            Ui.Run(() => { f = Open("r", "16176,16190,16204,16272", "16146,16212,16242"); Pump(500); });
            try
            {
                // (the maximised state itself needs a window manager to show; Xvfb has none)
                Assert.That(Field<System.Windows.Forms.Timer>(f, "timerStartup").Enabled, Is.False);
                Assert.That(Field<Panel>(f, "panelMain").Controls[0], Is.InstanceOf<UCKHIndex>());
                Assert.That(f.Text, Is.EqualTo(StringLookup.Get(16570)));
                Assert.That(Field<ToolStripStatusLabel>(f, "statusCopyright").Text, Is.EqualTo(StringLookup.Get(16356) + "V1.0" + StringLookup.Get(16366)));
                Assert.That(Field<Label>(f, "lblDate").Text, Is.EqualTo(StringLookup.Get(16382)));
                Assert.That(ToolStripManager.Renderer, Is.InstanceOf<BaseFromRender>());
                ToolStrip bar = Field<ToolStrip>(f, "toolMain");
                Assert.That(bar.Items.Cast<ToolStripItem>().Select(i => i.Text).Take(4),
                    Is.EqualTo(new[] { StringLookup.Get(15184), "客户管理", "营销服务", "电话" }));
                Assert.That(bar.Items[1].Tag, Is.EqualTo("18018,18036,18116"));
                // every menu but the sales settings (that needs its role)
                Assert.That(VisibleMenus(f), Has.Length.EqualTo(12).And.No.EqualTo(MenuText(f, "menuSal")));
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
            Ui.Run(() => f = Open("r", "", ""));
            Close(f);
            Assert.That(VisibleMenus(f), Is.EquivalentTo(new[] { MenuText(f, "menuMyAccount"), MenuText(f, "menuEmail"), MenuText(f, "menuAbout") }));
        }

        [Test]
        public void LoadReadsTheSettingsSetsTheHandOversAndStartsTheSenderAndTheTelephoneBox()
        {
            TestDb.Exec("update sysparam set pvalue = '30' where ptype = '16918'; insert into sms_send (mobile, content) values ('13800000000', 'hi')");
            FormIndex f = null;
            try
            {
                Ui.Run(() =>
                {
                    f = Open("r", "", StringLookup.Get(17020));
                    Assert.That(Field<bool>(f, "isAlarm"), Is.True);
                    Assert.That(Field<System.Windows.Forms.Timer>(f, "timerTelInit").Enabled, Is.True);
                    Pump(1500);
                });
                Assert.That(FunctionParam.pageSize, Is.EqualTo(30));
                Assert.That(ALNOVIK.TService.AppCode.Rule.BusinessRule.PAGESIZE, Is.EqualTo(30));
                Assert.That(FunctionParam.callPhone.Target, Is.SameAs(f));
                Assert.That(ALNOVIK.AppDefine.AppCode.DefineService.showCustEdit.Target, Is.SameAs(f));
                Assert.That(FunctionParam.noticeshow.Target, Is.SameAs(f));
                Assert.That(Field<ComboBox>(f, "comboChannel").Items.Count, Is.EqualTo(2));
                Assert.That(TestDb.Scalar("select stat from sms_send"), Is.EqualTo("sent"));
            }
            finally
            {
                Close(f);
                FunctionParam.pageSize = ALNOVIK.TService.AppCode.Rule.BusinessRule.PAGESIZE = 20;
            }
        }

        [Test]
        public void BaseSettingsGiveTheFeatureCodesAndTheUserGroupsAreLoaded()
        {
            TestDb.Exec("update sysparam set pvalue = '16146,17020' where pname = 'cusTabShow'");
            new SysParamService().GetParamList(ParamEnum.Param_Base);
            SysService.InitUserGroup();
            Assert.That(FunctionParam.cusTabShow, Is.EqualTo("16146,17020"));
            Assert.That(SysService.dtUserGroup.Rows[0]["groupcode"], Is.EqualTo("24298"));
            Assert.That(new SysParamService().GetParamInfo("16594", "nothing"), Is.EqualTo(""));
        }

        [Test]
        public void YesEndsNoHidesToTheTrayAndADoubleClickRestores()
        {
            FormIndex f = null;
            Ui.Run(() => { f = Open("r", "", ""); Pump(300); });
            var seen = Ui.Run(() => { f.Close(); Pump(100); }, Ui.Answer(DialogResult.Yes));
            Assert.That(seen, Is.EqualTo(new[] { StringLookup.Get(17090) }));
            Assert.That(f.IsDisposed);
            Ui.Run(() => { f = Open("r", "", ""); Pump(300); });
            try
            {
                seen = Ui.Run(() => { f.Close(); Pump(300); }, Ui.Answer(DialogResult.No));
                Assert.That(seen[0], Is.EqualTo(StringLookup.Get(17090)));
                Assert.That(!f.Visible && !f.ShowInTaskbar && Field<NotifyIcon>(f, "notifyIcon").Visible);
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
            Assert.That(Field<Thread>(f, "loginCheckThread").IsAlive);
            // what the check does on another login code
            Authorizate.isClose = true;
            var seen = Ui.Run(() => { Call(f, "InvokeShowBackup"); Pump(100); }, x => x.Close());
            Assert.That(seen, Is.EqualTo(new[] { "FormExit" }));
            Assert.That(f.IsDisposed);
        }

        [Test]
        public void TheLicenceCheckRunsAndNavigatesToTheLicenceAddress()
        {
            FormIndex f = null;
            Ui.Run(() => { f = Open("r", "", ""); Pump(2500); });
            try
            {
                Assert.That(Authorizate.isXYB && !Field<System.Windows.Forms.Timer>(f, "timerAuth").Enabled);
                // the licence query (a hidden string) was sent and failed soft
                string log = File.ReadAllText(Path.Combine(FunctionParam.AppPath, "log", DateTime.Now.ToString("yyyy-MM-dd") + ".log"));
                Assert.That(log, Does.Contain(":: " + StringLookup.Get(20244)));
            }
            finally
            {
                Close(f);
            }
        }

        [Test]
        public void StatusLinksOpenTheListedAddressTheDocumentsAndTheSite()
        {
            HttpListener listener = new HttpListener();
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
            string old = QCommon.GetCopyright(StringLookup.Get(20614));
            QCommon.WriteSetting(QCommon.CopyrightConfig, StringLookup.Get(20614), "http://127.0.0.1:" + port + "/");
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

        [Test]
        public void ShowEditOpensTheCustomerForEditingOrSaysNotFound()
        {
            TestDb.Exec("insert into cf_customer (cf00, cf01, cf11) values ('S1', '李四', '7')");
            FormIndex f = new FormIndex();
            string act = null;
            var seen = Ui.Run(() => { f.ShowEdit("S1"); f.ShowEdit("S2"); },
                x => { act = Com.KHSYS.Forms.Customer.FormShow.act; x.Close(); }, Ui.Answer(DialogResult.OK));
            Assert.That(seen, Is.EqualTo(new[] { "FormShow", "未找到对应的客户信息请核实!" }));
            Assert.That(act, Is.EqualTo("edit"));
            Assert.That(Com.KHSYS.AppCode.Customer.CFService.cf_tid, Is.EqualTo("7"));
            f.Dispose();
        }

        [Test]
        public void ShowNoticeOpensTheNoticesOfThatTypeAndKey()
        {
            FormIndex f = new FormIndex();
            string got = null;
            var seen = Ui.Run(() => f.ShowNotice("t1", "S1", "view"), x =>
            {
                var n = (Com.KHSYS.Forms.Notice.FormNotice)x;
                got = n.stype + "," + n.smainkey + "," + n.act;
                x.Close();
            });
            Assert.That(seen, Is.EqualTo(new[] { "FormNotice" }));
            Assert.That(got, Is.EqualTo("t1,S1,view"));
            f.Dispose();
        }
    }
}
