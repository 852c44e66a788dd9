/*
 * Tests the customer home view and the services behind it against a database that TestDb rebuilds
 * before each test. Each test hosts the view in a plain form, runs its module set-up at once by
 * calling the private timer handler through Reflect.Call, then calls grid click handlers directly
 * with rows it has bound itself. Ui.Run runs an action while the given handlers deal, in turn,
 * with each window it opens, and returns the form names or message texts that appeared. Static
 * state that the view and services keep (current user, alarm list, cached column table) is reset
 * in SetUp so one test cannot steer the next.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using ALNOVIK.AppCommons;
using ALNOVIK.TService.AppCode.Rule;
using Com.KHSYS.AppCode.Customer;
using Com.KHSYS.AppCode.Notice;
using Com.KHSYS.AppCode.SeeCustomer;
using Com.KHSYS.AppCode.SysParam;
using Com.KHSYS.Forms.Customer;
using Com.KHSYS.Forms.Notice;
using Com.KHSYS.Forms.SeeCustomer;
using NUnit.Framework;
using static RaldeRa.Tests.Reflect;
using RaldeRa.Forms;
using RaldeRa.Forms.Index;

namespace RaldeRa.Tests
{
    /// <summary>
    /// Windows Forms controls and modal dialogs need a single-threaded apartment, so the whole
    /// fixture runs on an STA thread.
    /// </summary>
    [TestFixture, Apartment(System.Threading.ApartmentState.STA)]
    public class HomeTests
    {
        /// <summary>
        /// The host form owns the home view; disposing the host in TearDown also disposes the view.
        /// </summary>
        Form host;
        UCKHIndex home;

        /// <summary>
        /// Runs before every test so that each one starts from the same database rows and the same
        /// static state.
        /// </summary>
        [SetUp]
        public void Reset()
        {
            TestDb.Reset();
            // Customer S1 is the row that the click tests look up by its id, and the one that the
            // home view's customer count reads.
            TestDb.Exec("insert into cf_customer (cf00, cf01, cf02, cf11) values ('S1', '张三', '13800000001', '1')");
            FunctionParam.UserName = "u1";
            FunctionParam.userEntity = new UserEntity { UserName = "u1" };
            // Only the alarm test adds an entry, so clearing the list keeps the alarm window from
            // opening in any other test.
            AlarmService.lstAlarm.Clear();
            // A non-null, non-empty column table is kept rather than read again (see
            // ColumnsAreReadOnceAndCountsFailSoft), so it is nulled here to make it load from the
            // freshly reset database.
            CFService.dtColumn = null;
        }

        [TearDown]
        public void Close()
        {
            // Null-conditional because some tests never call ShowHome and so never create a host.
            host?.Dispose();
        }

        void ShowHome(string tabs)
        {
            // A comma-separated list of tab codes picks which home sections are built; the empty
            // string hides all three panels.
            FunctionParam.cusTabShow = tabs;
            host = new Form();
            home = new UCKHIndex { Dock = DockStyle.Fill };
            host.Controls.Add(home);
            host.Show();
            // Calling the tick handler directly runs initialisation now, instead of waiting for
            // the view's timer to fire.
            Call(home, "tiModuleInit_Tick", home, EventArgs.Empty);
        }

        /// <summary>Binds one row to a home grid under the (opaque) column ids: id, value, id, value ...</summary>
        DataGridView Bind(string grid, params object[] idValues)
        {
            // Pairs must alternate: id, value. For example, (5646, "", 5666, "S1") gives the
            // columns "5646" and "5666" and a single row ("", "S1").
            DataGridView dg = (DataGridView)Field(home, grid);
            DataTable dt = new DataTable();
            for (int i = 0; i < idValues.Length; i += 2)
            {
                dt.Columns.Add(LookupText.StringLookup.Get((int)idValues[i]));
            }
            // Picks the values from the odd positions, in the same order as the columns that were
            // added above.
            dt.Rows.Add(Enumerable.Range(0, idValues.Length / 2).Select(i => idValues[i * 2 + 1]).ToArray());
            // Clearing the old source and columns first means that only the new table's columns
            // exist afterwards, so Cell finds them by name.
            dg.DataSource = null;
            dg.Columns.Clear();
            dg.AutoGenerateColumns = true;
            dg.DataSource = dt;
            return dg;
        }

        static DataGridViewCellEventArgs Cell(DataGridView dg, int id)
        {
            // Row 0 is always the target, because Bind adds only one row.
            return new DataGridViewCellEventArgs(dg.Columns[LookupText.StringLookup.Get(id)].Index, 0);
        }

        [Test]
        public void SectionsFollowTheTabCodesAndTheAlarmShows()
        {
            // With all three codes the visit grid is expected to show 12 columns and the notice
            // grid 7.
            ShowHome("7054,7072,7098");
            Assert.That(((Label)Field(home, "customerCount1")).Text, Is.EqualTo("0"));
            Assert.That(((Control)Field(home, "panelCustomer")).Visible, Is.True);
            Assert.That(((DataGridView)Field(home, "dgList_Visit")).Columns.Count, Is.EqualTo(12));
            Assert.That(((DataGridView)Field(home, "dgList_Notice")).Columns.Count, Is.EqualTo(7));
            // Disposed here because the second ShowHome overwrites host, and TearDown only
            // disposes the last one.
            host.Dispose();

            // The alarm is queued before the view starts, so that starting the view opens
            // FormAlarm listing it; Single also checks that just one alarm window opened.
            AlarmService.lstAlarm.Add("生日提醒");
            ShowHome("");
            Assert.That(((Control)Field(home, "panelCustomer")).Visible, Is.False);
            Assert.That(((Control)Field(home, "panelList")).Visible, Is.False);
            Assert.That(((Control)Field(home, "panelVisit")).Visible, Is.False);
            var alarm = Application.OpenForms.OfType<Com.KHSYS.Forms.SysParam.FormAlarm>().Single();
            Assert.That(alarm.lstTitles.Items.Cast<string>(), Is.EqualTo(new[] { "生日提醒" }));
            alarm.Close();
        }

        [Test]
        public void NoticeImageClickRecordsAVisitAndReloadsTheGrids()
        {
            ShowHome("7098");
            // The click goes to column 5646 of a row that points at customer S1, so the visit form
            // shows that customer's name.
            DataGridView dg = Bind("dgList_Notice", 5646, "", 5666, "S1", 5680, "1", 5720, "9");
            var seen = Ui.Run(() => Call(home, "dgList_Notice_CellClick", dg, Cell(dg, 5646)), f =>
            {
                FormSeeCustomer see = (FormSeeCustomer)f;
                StringAssert.Contains("张三", see.lblCustomer.Text);
                see.txtContent.Text = "电话回访";
                see.dtpNext.Value = new DateTime(2030, 5, 6);
                see.dtpNext.Checked = true;
                see.btnSave.PerformClick();
            });
            Assert.That(seen, Is.EqualTo(new[] { "FormSeeCustomer" }));
            // The username u1 comes from FunctionParam.UserName, which is set in SetUp.
            Assert.That(TestDb.Scalar("select concat_ws('/', seeid, cftid, cfname, seecontent, username, date(nextdate)) from kh_see"), Is.EqualTo("S1/1/张三/电话回访/u1/2030-05-06"));
            // Column 5384 is not one that Bind created, so finding it proves the view bound the
            // grid again after the save.
            Assert.That(dg.Columns.Contains(LookupText.StringLookup.Get(5384)), Is.True, "the grid was built again");
        }

        [Test]
        public void ReviewColumnOpensTheReviewForAllowedUsersOnly()
        {
            // This gives kh_see a row with tid 1, which the review save at the end is expected to
            // update.
            TestDb.Exec("insert into kh_see (seeid, cfname, seecontent, seedate, username) values ('S1', '张三', '上门', now(), 'u2')");
            ShowHome("7098");
            DataGridView dg = Bind("dgList_Visit", 6380, "S1", 6394, "1", 6404, "", 6430, "u2", 6460, "张三", 6472, "u2",
                6484, "上门", 6498, "2024-01-01", 6516, "1", 6570, "");
            // The same click is reused for all three permission cases below.
            Action click = () => Call(home, "dgList_Visit_CellClick", dg, Cell(dg, 6404));

            // The role Get(6446) is expected to open FormReview; Righttype Get(6452) alone opens
            // it too, and with neither set, only the message Get(6534) appears.
            FunctionParam.userEntity.UserRole = LookupText.StringLookup.Get(6446);
            var seen = Ui.Run(click, f =>
            {
                FormReview r = (FormReview)f;
                StringAssert.Contains("上门", r.txtSee.Text);
                r.txtReview.Text = "很好";
                r.btnSave.PerformClick();
            });
            Assert.That(seen, Is.EqualTo(new[] { "FormReview" }));
            Assert.That(TestDb.Scalar("select concat(reviewcontent, reviewuser) from kh_see where tid = 1"), Is.EqualTo("很好u1"));
            // Opening the review also leaves the row's seeid in CFService.cf_seeid.
            Assert.That(CFService.cf_seeid, Is.EqualTo("S1"));

            FunctionParam.userEntity.UserRole = "";
            FunctionParam.userEntity.Righttype = LookupText.StringLookup.Get(6452);
            Assert.That(Ui.Run(click), Is.EqualTo(new[] { "FormReview" }));

            FunctionParam.userEntity.Righttype = "";
            Assert.That(Ui.Run(click), Is.EqualTo(new[] { LookupText.StringLookup.Get(6534) }));
        }

        [Test]
        public void DoubleClickShowsTheCustomerReadOnly()
        {
            ShowHome("7098");
            // A double-click on the name cell opens the customer in FormShow; Save is hidden
            // there, so the form only shows the data.
            DataGridView dg = Bind("dgList_Notice", 6660, "张三", 6672, "1", 6682, "S1");
            var seen = Ui.Run(() => Call(home, "dgList_Notice_CellContentDoubleClick", dg, Cell(dg, 6660)), f =>
            {
                FormShow show = (FormShow)f;
                Assert.That(show.gridFields.Rows.Cast<DataGridViewRow>().Any(r => "张三".Equals(r.Cells["value"].Value)), Is.True);
                Assert.That(show.btnSave.Visible, Is.False);
                f.Close();
            });
            Assert.That(seen, Is.EqualTo(new[] { "FormShow" }));
        }

        [Test]
        public void NewCustomerKeepsThePhoneAndGetsItsKeys()
        {
            // iniTel starts the new customer with this phone number, and the later query expects
            // it in cf02.
            FormEditCF form = new FormEditCF { iniTel = "13900000002" };
            var seen = Ui.Run(() => form.ShowDialog(), f =>
            {
                FormEditCF edit = (FormEditCF)f;
                // BeginInvoke lets the handler return first, so the message box raised by the
                // first Save is taken by Ui.Answer. The first Save runs with no name to trigger
                // "请输入客户名称"; the second runs after the name is set.
                f.BeginInvoke(new Action(() =>
                {
                    edit.btnSave.PerformClick();
                    edit.gridFields.Rows.Cast<DataGridViewRow>().First(r => "cf01".Equals(r.Cells["field"].Value)).Cells["value"].Value = "王五";
                    edit.btnSave.PerformClick();
                }));
            }, Ui.Answer(DialogResult.OK));
            Assert.That(seen, Is.EqualTo(new[] { "FormEditCF", "请输入客户名称" }));
            // Expects cf11 equal to the new row's tid, a non-empty cf00 key, and the user from
            // SetUp.
            Assert.That(TestDb.Scalar("select concat_ws('/', cf02, cf11 = tid, cf00 <> '', username) from cf_customer where cf01 = '王五'"), Is.EqualTo("13900000002/1/1/u1"));
        }

        [Test]
        public void ColumnsAreReadOnceAndCountsFailSoft()
        {
            CFService service = new CFService();
            service.GetAllFields();
            // The first call reads define_column and builds the long field list that starts with
            // cf00, cf01 and cf02.
            StringAssert.StartsWith("cf00,cf01,cf02", CFService.sqldata_long);
            TestDb.Exec("delete from define_column");
            // With the table already filled, emptying define_column changes nothing; only after
            // the cached table is cleared does the call read the now empty table.
            service.GetAllFields();
            Assert.That(CFService.dtColumn.Rows.Count, Is.GreaterThan(0), "kept, not read again");
            CFService.dtColumn.Clear();
            service.GetAllFields();
            Assert.That(CFService.dtColumn.Rows.Count, Is.EqualTo(0));

            Assert.That(service.GetCounts(" and cf02 = '13800000001'"), Is.EqualTo("1"));
            // A query on an unknown field is expected to give "0" rather than throw.
            Assert.That(service.GetCounts(" and nosuchfield = 1"), Is.EqualTo("0"));
        }

        [Test]
        public void TodaysNoticesVisitPagesAndStatistics()
        {
            TestDb.Exec("insert into kh_notice (ntype, title, username, noticedate) values ('see', 'due', 'u1', now()), ('see', 'soon', 'u1', now() + interval 2 day), ('see', 'other', 'u2', now()), ('sms', 'kind', 'u1', now())");
            NoticeService notices = new NoticeService();
            // Only u1's 'see' notice for today counts; with "3" the one two days ahead is included
            // too, giving 2.
            Assert.That(notices.GetNotice_TodaySee("", "u1", "", "see").Rows.Count, Is.EqualTo(1));
            Assert.That(notices.GetNotice_TodaySee("", "u1", "3", "see").Rows.Count, Is.EqualTo(2));
            Assert.That(notices.UpdateNoticeStat("done", " and title = 'due'"), Is.True);
            // Marking 'due' as 'done' and then deleting by that state removes one of the four
            // rows, leaving 3.
            Assert.That(notices.deleteNotice("done"), Is.True);
            Assert.That(notices.GetNoticeList("").Rows.Count, Is.EqualTo(3));

            TestDb.Exec("insert into kh_see (seedate, username) values (now(), 'u1'), (now(), 'u1'), (now(), 'u2'), (now() - interval 3 day, 'u2')");
            // With a page size of 1, page 2 holds exactly one of the four visits; with paging off,
            // both of u2's rows come back.
            BusinessRule.PAGESIZE = 1;
            FunctionParam.pageEnable = true;
            Assert.That(new SeeService().GetSeeList("", 2).Rows.Count, Is.EqualTo(1));
            FunctionParam.pageEnable = false;
            Assert.That(new SeeService().GetSeeList(" and username = 'u2'", 2).Rows.Count, Is.EqualTo(2));
            // PAGESIZE is static, so it is put back for the tests that follow.
            BusinessRule.PAGESIZE = 20;
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            DataTable dt = new StaticCustomer().StaticVisitList("", today, today);
            // The u2 visit from three days ago falls outside today's range, so u2 counts 1 and u1
            // counts 2.
            Assert.That(dt.Rows.Cast<DataRow>().Select(r => r["username"] + ":" + r["counts"]), Is.EqualTo(new[] { "u1:2", "u2:1" }));

            TestDb.Exec("insert into kh_sale (amount, saledate, username) values (100, now(), 'u1'), (50.5, now(), 'u1')");
            dt = new StaticCustomer().StaticCJList(" and username = 'u1'", today, today);
            // 100 + 50.5 is expected to come back as 150.50, with two decimals.
            Assert.That(dt.Rows[0]["counts"] + "/" + dt.Rows[0]["amounts"], Is.EqualTo("2/150.50"));
        }
    }
}
