/*
 * Drives the main window's telephone code through BriSDKLib, raising device events by channel and
 * type and checking the windows, line state, tel_record rows and .wav files they lead to. Reset
 * clears the database, sets member m1 and user u1, and removes leftover recordings; CloseBox
 * closes the device and then the main window after every test. OpenBox builds FormIndex, creates
 * its handle, runs InitTelDevice and hands its callPhone to FunctionParam. It must come before any
 * Raise whose effect is read from Line. Event sequences run inside Ui.Run, so each window they
 * open is answered in the order the handlers are listed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ALNOVIK.AppCommons;
using ALNOVIK.AppCommons.Common;
using ALNOVIK.TService.AppCode.Common;
using Com.KHSYS.Forms.Customer;
using Com_App.Tel.AppCode.Tel;
using Com_App.Tel.Forms.JXCSystem;
using NUnit.Framework;
using static RaldeRa.Tests.Reflect;
using RaldeRa.Forms;

namespace RaldeRa.Tests
{
    [TestFixture, Apartment(ApartmentState.STA)]
    public class TelephoneTests
    {
        /// <summary>
        /// The window under test, kept in a field so TearDown can close and dispose it even when a
        /// test fails.
        /// </summary>
        FormIndex index;

        [SetUp]
        public void Reset()
        {
            TestDb.Reset();
            // isClose stays false during a test; CloseBox sets it true only while it closes a
            // shown main window.
            Authorizate.isClose = false;
            FunctionParam.Memberid = "m1";
            FunctionParam.userEntity = new UserEntity { UserName = "u1", Nick = "张三" };
            foreach (string wav in RecordFiles())
            {
                File.Delete(wav);
            }
        }

        [TearDown]
        public void CloseBox()
        {
            // The device is closed on every teardown, whether or not the test opened it.
            BriSDKLib.QNV_CloseDevice(255, 0);
            FunctionParam.cusTabShow = "";
            // Only a shown window is closed through Close, with isClose set for that moment and
            // Pump letting the close messages run; a window that was never shown is only disposed.
            if (index != null && index.Visible)
            {
                Authorizate.isClose = true;
                index.Close();
                Pump(100);
                Authorizate.isClose = false;
            }
            if (index != null)
            {
                index.Dispose();
                index = null;
            }
        }

        static string[] RecordFiles()
        {
            // Searched recursively from the test folder, so a recording written into a subfolder
            // is found and deleted too.
            return Directory.GetFiles(TestContext.CurrentContext.TestDirectory, "*.wav", SearchOption.AllDirectories);
        }

        static void Raise(short channel, int eventType, string data = "")
        {
            // Asserting RaiseEvent's result makes an event the library refuses fail at this point,
            // not at a later check.
            Assert.That(BriSDKLib.RaiseEvent(channel, eventType, 0, data), Is.True);
        }

        /// <summary>The main window (not shown) with the box opened, as timerTelInit does, and its dial delegate set as Load does.</summary>
        void OpenBox()
        {
            index = new FormIndex();
            // Reading Handle creates the window handle without showing the window, so it exists
            // before InitTelDevice registers the channels to it.
            IntPtr handle = index.Handle;
            Call(index, "InitTelDevice");
            FunctionParam.callPhone = index.callPhone;
        }

        DTRecordEntity Line(int id)
        {
            // lineList is indexed by channel, so Line(0) is channel 0's call state.
            return Field<List<DTRecordEntity>>(index, "lineList")[id];
        }

        /// <summary>Answers the follow-up dialog: not a valid customer, "要报价".</summary>
        static void FollowUp(Form f)
        {
            // The cast throws if another window arrives here; Ui.Run records that as the failure
            // and closes the window.
            FormXG xg = (FormXG)f;
            xg.checkValid.Checked = false;
            xg.txtResult.Text = "要报价";
            xg.btnOK.PerformClick();
        }

        static void AddCustomer()
        {
            // Customer s1 of member m1, whose cf11 value '7' is what the caller-id test expects in
            // CFService.cf_tid.
            TestDb.Exec("insert into cf_customer (cf00, cf01, cf02, cf11, memberid) values ('s1', '李四', '13800138000', '7', 'm1')");
        }

        [Test]
        public void BoxOpensOneSecondAfterTheMainWindow()
        {
            // cusTabShow is set before Show and cleared again in CloseBox.
            FunctionParam.cusTabShow = "17020";
            index = new FormIndex();
            index.Show();
            // After 300 ms no channel is listed yet; only after a further 1200 ms has the delayed
            // open filled the channel and option lists.
            Pump(300);
            Assert.That(Field<ComboBox>(index, "comboChannel").Items.Count, Is.EqualTo(0));
            Pump(1200);
            Assert.That(Field<ComboBox>(index, "comboChannel").Items.Count, Is.EqualTo(2));
            Assert.That(Field<ComboBox>(index, "comboParamA").Items.Count, Is.EqualTo(16));
            Assert.That(Field<ComboBox>(index, "comboParamB").Items.Count, Is.EqualTo(7));
            Assert.That(Field<ComboBox>(index, "comboRecordFormat").Items.Count, Is.EqualTo(10));
            Assert.That(Field<ToolStripStatusLabel>(index, "statusTel").Text, Is.EqualTo("2153821484"));
            // channel 1 is registered to the window: its ring reaches the line entity
            Raise(1, 3);
            Assert.That(Line(1).Datasys, Is.EqualTo("被叫"));
        }

        [Test]
        public void DialButtonHandsTheNumberToCallPhone()
        {
            index = new FormIndex();
            // No OpenBox here: the window only lends its callPhone delegate, and the second window
            // seen is the box saying the call feature is not enabled.
            FunctionParam.callPhone = index.callPhone;
            var seen = Ui.Run(() => Call(index, "TelButton_Click", null, EventArgs.Empty), f =>
            {
                FormTel tel = (FormTel)f;
                tel.txtNumber.Text = "13800138000";
                // Posted from the window's own loop, so the dial runs after this handler returns
                // and the window then closes.
                tel.BeginInvoke((MethodInvoker)(() => { tel.btnDial.PerformClick(); tel.Close(); }));
            }, Ui.Answer(DialogResult.OK));
            Assert.That(seen, Is.EqualTo(new[] { "FormTel", "CTI话务功能未开启" }));
        }

        [Test]
        public void CallPhoneChecksTheNumberAndWaitsForReady()
        {
            OpenBox();
            var seen = Ui.Run(() =>
            {
                // The empty number gives the first message and the one with letters gives the
                // second; the valid number gives no box.
                index.callPhone("", "");
                index.callPhone("12ab", "12ab");
                index.callPhone("13800138000", "13800138000");
            }, Ui.Answer(DialogResult.OK), Ui.Answer(DialogResult.OK));
            Assert.That(seen, Is.EqualTo(new[] { "请先填写要呼叫的电话号码!", "拨打的号码中有非法字符,请检查!" }));
            // the status holds no ready text (only hidden strings could), so nothing is dialled
            Assert.That(Line(0).TelNum, Is.EqualTo(""));
        }

        [Test]
        public void CallerIdOfAKnownNumberShowsTheCustomer()
        {
            AddCustomer();
            OpenBox();
            var seen = Ui.Run(() =>
            {
                Raise(0, 3);
                Raise(0, 4, "1380013");
                // The known number opens the customer's FormShow, which the handler closes.
                Raise(0, 4, "13800138000");
            }, f => f.Close());
            // the 7-digit caller id is ignored, so only the known customer opens
            Assert.That(seen, Is.EqualTo(new[] { "FormShow" }));
            // cf_tid carries the cf11 value of the customer added above.
            Assert.That(Com.KHSYS.AppCode.Customer.CFService.cf_tid, Is.EqualTo("7"));
            // The area is derived from the caller's number and the name from the matching
            // customer.
            Assert.That(Line(0).Gsd, Is.EqualTo("北京"));
            Assert.That(Line(0).CfName, Is.EqualTo("李四"));
        }

        [Test]
        public void UnknownCallerOpensANewCustomerAndAMissedCallIsSaved()
        {
            OpenBox();
            var seen = Ui.Run(() =>
            {
                Raise(0, 3);
                Raise(0, 4, "02112345678");
                Raise(0, 5);
            }, f =>
            {
                // The new-customer window is opened with the caller's number already filled in.
                Assert.That(((FormEditCF)f).iniTel, Is.EqualTo("02112345678"));
                f.Close();
            });
            Assert.That(seen, Is.EqualTo(new[] { "FormEditCF" }));
            // A single tel_record row holds the number, its area and member m1, so the unanswered
            // call is kept.
            Assert.That(TestDb.Scalar("select concat(count(*), cf01, cf09, memberid) from tel_record"), Is.EqualTo("102112345678上海m1"));
        }

        [Test]
        public void PickedUpCallIsRecordedAndSavedWithItsFollowUp()
        {
            AddCustomer();
            OpenBox();
            var seen = Ui.Run(() =>
            {
                Raise(0, 3);
                Raise(0, 4, "13800138000");
                Raise(0, 1);
                // More than a second passes between the two events, so the stored duration cf05 is
                // at least 1.
                Thread.Sleep(1100);
                Raise(0, 2);
            }, f => f.Close(), FollowUp);
            Assert.That(seen, Is.EqualTo(new[] { "FormShow", "FormXG" }));
            // cf10 holds the unchecked valid flag, cf11 the follow-up text and cf12 the customer's
            // name.
            Assert.That(TestDb.Scalar("select concat_ws('|', cf01, cf03, cf09, cf10, cf11, cf12) from tel_record"), Is.EqualTo("13800138000|1|北京|否|要报价|李四"));
            Assert.That(int.Parse(TestDb.Scalar("select cf05 from tel_record")), Is.GreaterThanOrEqualTo(1));
            // the recording is written and closed
            using (FileStream wav = File.Open(RecordFiles().Single(), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                Assert.That(wav.Length, Is.GreaterThan(0));
            }
            // Backslashes become slashes so Path.GetFileName splits the path even where backslash
            // is not a separator.
            Assert.That(TestDb.Scalar("select cf06 from tel_record"), Does.EndWith(Path.GetFileName(RecordFiles().Single().Replace('\\', '/'))));
        }

        [Test]
        public void AMissedCallAfterAnAnsweredOneKeepsNothingOfIt()
        {
            AddCustomer();
            OpenBox();
            Ui.Run(() =>
            {
                Raise(0, 3);
                Raise(0, 4, "13800138000");
                Raise(0, 1);
                Raise(0, 2);
                // the next caller's 7-digit id is ignored
                Raise(0, 3);
                Raise(0, 4, "1380013");
                Raise(0, 5);
            }, f => f.Close(), FollowUp);
            // The second row holds only empty strings: neither number, area, follow-up nor name of
            // the first call carries over.
            Assert.That(TestDb.Scalar("select group_concat(concat_ws('|', cf01, cf09, cf10, cf11, cf12) order by tid) from tel_record"),
                Is.EqualTo("13800138000|北京|否|要报价|李四,||||"));
        }

        [Test]
        public void OutgoingCallRecordsFromConnectAndCancelledFollowUpSavesNothing()
        {
            OpenBox();
            string area = null;
            var seen = Ui.Run(() =>
            {
                Raise(0, 20, "075512345678");
                Raise(0, 21);
                Raise(0, 2);
            }, f => { area = Line(0).Gsd; f.Close(); }, Ui.Answer(DialogResult.Cancel));
            Assert.That(seen, Is.EqualTo(new[] { "FormEditCF", "FormXG" }));
            Assert.That(area, Is.EqualTo("广东深圳"));
            // A recording exists, yet the cancelled follow-up dialog leaves tel_record empty.
            Assert.That(RecordFiles().Length, Is.EqualTo(1));
            Assert.That(TestDb.Scalar("select count(*) from tel_record"), Is.EqualTo("0"));
        }

        [Test]
        public void UCTelListsTheMembersCallRecords()
        {
            TestDb.Exec("insert into tel_record (memberid, cf01) values ('m1', '010123456'), ('m1', '010654321'), ('m2', '021111111')");
            UCTel list = new UCTel();
            list.LoadList();
            DataTable rows = (DataTable)list.Grid.DataSource;
            // Only member m1's rows are listed, the later insert first; column 1 holds the number.
            Assert.That(rows.Rows.Cast<DataRow>().Select(r => r[1].ToString()), Is.EqualTo(new[] { "010654321", "010123456" }));
            list.Dispose();
        }

        [Test]
        public void FtpUploadWarnsOfMissingSettingsAndOfAFailedUpload()
        {
            index = new FormIndex();
            string wav = Path.Combine(TestContext.CurrentContext.TestDirectory, "up.wav");
            File.WriteAllText(wav, "x");
            // With no FTP settings, the warning box is the only window that opens.
            var seen = Ui.Run(() => Call(index, "FtpSC", null, wav, "up.wav"), Ui.Answer(DialogResult.OK));
            Assert.That(seen, Is.EqualTo(new[] { "22544" }));
            // Host, user, password and port settings, set just for this part of the test.
            string[] keys = { "22250", "22286", "22320", "22354" };
            string[] values = { "127.0.0.1", "u", "p", "1" };
            try
            {
                for (int i = 0; i < keys.Length; i++)
                {
                    QCommon.SetConfiguration(keys[i], values[i]);
                }
                // nothing answers on port 1: FtpWeb.Upload fails and the upload's warning shows
                seen = Ui.Run(() => Call(index, "FtpSC", null, wav, "up.wav"), Ui.Answer(DialogResult.OK));
                Assert.That(seen, Is.EqualTo(new[] { "22480" }));
            }
            finally
            {
                // Cleared and deleted in finally, so later tests see no FTP settings and no
                // leftover file.
                foreach (string key in keys)
                {
                    QCommon.SetConfiguration(key, "");
                }
                File.Delete(wav);
            }
        }
    }
}
