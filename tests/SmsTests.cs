/*
 * Tests the SMS queue and the reminders built from customer data against a freshly reset database.
 * Each test reloads the schema, empties the gateway's outbox file and seeds rows in sms_send,
 * cf_customer or kh_see. It then drives SmsServer, AlarmService or the settings window, and reads
 * the tables and the outbox file back to see what was queued, sent or noticed. Birthdays and
 * follow-up dates are computed from the current clock, so the "today" cases fall on the day of the
 * run. Window-driven checks go through Ui.Run, which answers each window as it appears.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Com.App.Sms.Forms;
using Com.App.Sms.AppCode.Sms;
using Com.KHSYS.AppCode.Notice;
using Com.KHSYS.AppCode.SysParam;
using NUnit.Framework;

namespace RaldeRa.Tests
{
    [TestFixture, Apartment(System.Threading.ApartmentState.STA)]
    public class SmsTests
    {
        [SetUp]
        public void Reset()
        {
            TestDb.Reset();
            // The outbox is deleted so text assertions see only what this test sent; File.Delete
            // does not throw when the file is already absent.
            File.Delete(SmsGateway.SmsClient.OutboxPath);
        }

        /// <summary>
        /// S1 has its birthday today (phone and mobile), S2 tomorrow, S3 none; S2's follow-up is due
        /// today, S1's tomorrow
        /// </summary>
        static void Customers()
        {
            // Dates go thirty years back, so the year differs from the current one while month and
            // day fall on today and tomorrow.
            string today = DateTime.Now.AddYears(-30).ToString("yyyy-MM-dd"), tomorrow = DateTime.Now.AddYears(-30).AddDays(1).ToString("yyyy-MM-dd");
            // S1 has a landline in cf02 and a mobile in cf03, S2 has its mobile in cf02 and an
            // empty cf03, and S3 has an empty birthday.
            TestDb.Exec("insert into cf_customer (cf00, cf01, cf02, cf03, birthday, username) values ('S1', '张三', '010-1', '13900000001', '" + today + "', 'u1'), ('S2', '李四', '13900000002', '', '" + tomorrow + "', 'u1'), ('S3', '王五', '13900000003', '', '', 'u1')");
            // S2's nextdate is now and S1's is a day ahead, so only S2 has a follow-up due today.
            TestDb.Exec("insert into kh_see (seeid, cfname, seedate, username, nextdate) values ('S2', '李四', now() - interval 7 day, 'u1', now()), ('S1', '张三', now(), 'u1', now() + interval 1 day)");
        }

        static int SendPass()
        {
            // SendWaiting is private, so it is invoked by reflection on a fresh SmsServer. Its
            // result is cast to int and read as the number sent in one pass; the settings test
            // expects 1 for one queued row.
            return (int)typeof(SmsServer).GetMethod("SendWaiting", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new SmsServer(), null);
        }

        [Test]
        public void StartThreadSendsQueuedMessagesAndKeepsRefusedOnes()
        {
            // Two queued rows: a well-formed mobile and a three-digit number that must stay in
            // "wait" and never reach the outbox.
            TestDb.Exec("insert into sms_send (mobile, content, regdate) values ('13800138000', '你好', now()), ('123', '坏号码', now())");
            // as FormIndex_Load starts it
            SmsServer smsServer = new SmsServer();
            // The send happens in the background, so the loop polls the row's stat every 100 ms
            // for up to ten seconds; on timeout the assertion below fails instead of the test
            // hanging.
            smsServer.ThreadSmsSend();
            Stopwatch watch = Stopwatch.StartNew();
            while (TestDb.Scalar("select stat from sms_send where mobile = '13800138000'") != "sent" && watch.ElapsedMilliseconds < 10000)
            {
                Thread.Sleep(100);
            }
            Assert.That(TestDb.Scalar("select stat from sms_send where mobile = '13800138000'"), Is.EqualTo("sent"));
            // Exactly one row gets a senddate, so the refused number is not stamped.
            Assert.That(TestDb.Scalar("select count(*) from sms_send where senddate is not null"), Is.EqualTo("1"));
            Assert.That(TestDb.Scalar("select stat from sms_send where mobile = '123'"), Is.EqualTo("wait"));
            string outbox = File.ReadAllText(SmsGateway.SmsClient.OutboxPath);
            // Each outbox line carries the mobile and the content separated by a tab.
            StringAssert.Contains("13800138000\t你好", outbox);
            StringAssert.DoesNotContain("坏号码", outbox);
        }

        [Test]
        public void CreteZdSendsmsQueuesTodaysBirthdaysOnce()
        {
            Customers();
            SmsServer smsServer = new SmsServer();
            smsServer.CreteZdSendsms();
            // Called twice: a second pass that queued the birthday again would add a second entry
            // to the group_concat below.
            smsServer.CreteZdSendsms();
            // S2's birthday is tomorrow and S3 has none, so the single row is S1's mobile from
            // cf03 (not the landline), with kind birthday and mainkey S1.
            Assert.That(TestDb.Scalar("select group_concat(concat_ws('/', mobile, content, stat, kind, mainkey)) from sms_send"),
                Is.EqualTo("13900000001/祝您生日快乐，万事如意！/wait/birthday/S1"));
        }

        [Test]
        public void NoBirthdayTextQueuesNothing()
        {
            Customers();
            // A template holding only a space must queue nothing, just as no template would.
            TestDb.Exec("update sysparam set pvalue = ' ' where ptype = 'sms' and pname = 'birthday'");
            new SmsServer().CreteZdSendsms();
            Assert.That(TestDb.Scalar("select count(*) from sms_send"), Is.EqualTo("0"));
        }

        [Test]
        public void LoadCreatesTodaysFollowUpAndBirthdayNoticesOnce()
        {
            Customers();
            // Two rounds, as two loads of the main window would run them, to show that no notice
            // is created twice.
            for (int i = 0; i < 2; i++)
            {
                // as FormIndex_Load creates them
                AlarmService alarmService = new AlarmService();
                alarmService.CreateAlertNotice();
                alarmService.CreateBirthDayNotice();
            }
            // Ordered by tid: S2's follow-up notice comes first, then S1's birthday notice. S1's
            // follow-up and S2's birthday, both due tomorrow, give no row today.
            Assert.That(TestDb.Scalar("select group_concat(concat_ws('/', ntype, mainkey, title, username) order by tid) from kh_notice where date(noticedate) = curdate()"),
                Is.EqualTo("5374/S2/回访提醒: 李四/u1,birthday/S1/生日提醒: 张三/u1"));
            // The query is filtered by user u1 and the looked-up type text, and must return the
            // single follow-up notice.
            Assert.That(new NoticeService().GetNotice_TodaySee("", "u1", "", LookupText.StringLookup.Get(5374)).Rows.Count, Is.EqualTo(1));
        }

        [Test]
        public void SettingsMenuSavesTheAccountTheSenderUsesAndTheListShowsTheMessage()
        {
            TestDb.Exec("insert into sms_send (mobile, content, regdate) values ('13800138000', '你好', now())");
            // GetUninitializedObject gives a FormIndex whose constructor never ran, enough to
            // invoke the private menu handler without building the main window.
            object index = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(RaldeRa.Forms.FormIndex));
            MethodInfo click = typeof(RaldeRa.Forms.FormIndex).GetMethod("menuSmsSet_Click", BindingFlags.Instance | BindingFlags.NonPublic);
            // Handlers answer in order: the settings window first, then the save confirmation box
            // with OK.
            var seen = Ui.Run(() => click.Invoke(index, new object[] { null, EventArgs.Empty }), f =>
            {
                FormSmsSet set = (FormSmsSet)f;
                // The account row is edited in the grid's data table, which the save then writes.
                set.grid.Data.Select("pname = 'account'")[0]["pvalue"] = "acc2";
                // clicked from the window's own loop: the tick that runs this handler does not come again
                set.BeginInvoke((MethodInvoker)(() => { set.btnSave.PerformClick(); set.Close(); }));
            }, Ui.Answer(DialogResult.OK));
            Assert.That(seen, Is.EqualTo(new[] { "FormSmsSet", "已保存 1 条" }));
            // The sender picks up the account just saved: one pass sends the queued row, and its
            // outbox line carries acc2 before the mobile.
            Assert.That(SendPass(), Is.EqualTo(1));
            StringAssert.Contains("\tacc2\t13800138000\t你好", File.ReadAllText(SmsGateway.SmsClient.OutboxPath));
            UCSms list = new UCSms();
            list.LoadList();
            // The list shows the sent row's status text in its status column.
            Assert.That(list.Grid.Rows[0].Cells["状态"].Value, Is.EqualTo("已发送"));
        }
    }
}
