using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using Com.App.Sms.AppCode.Sms;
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
            File.Delete(SmsGateway.SmsClient.OutboxPath);
        }

        static int SendPass()
        {
            return (int)typeof(SmsServer).GetMethod("SendWaiting", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new SmsServer(), null);
        }

        [Test]
        public void StartThreadSendsQueuedMessagesAndKeepsRefusedOnes()
        {
            TestDb.Exec("insert into sms_send (mobile, content, regdate) values ('13800138000', '你好', now()), ('123', '坏号码', now())");
            // as FormIndex_Load starts it
            SmsServer smsServer = new SmsServer();
            smsServer.ThreadSmsSend();
            Stopwatch watch = Stopwatch.StartNew();
            while (TestDb.Scalar("select stat from sms_send where mobile = '13800138000'") != "sent" && watch.ElapsedMilliseconds < 10000)
            {
                Thread.Sleep(100);
            }
            Assert.That(TestDb.Scalar("select stat from sms_send where mobile = '13800138000'"), Is.EqualTo("sent"));
            Assert.That(TestDb.Scalar("select count(*) from sms_send where senddate is not null"), Is.EqualTo("1"));
            Assert.That(TestDb.Scalar("select stat from sms_send where mobile = '123'"), Is.EqualTo("wait"));
            string outbox = File.ReadAllText(SmsGateway.SmsClient.OutboxPath);
            StringAssert.Contains("13800138000\t你好", outbox);
            StringAssert.DoesNotContain("坏号码", outbox);
        }

        [Test]
        public void SendPassSurvivesMissingTable()
        {
            TestDb.Exec("drop table sms_send");
            Assert.That(SendPass(), Is.EqualTo(0));
        }
    }
}
