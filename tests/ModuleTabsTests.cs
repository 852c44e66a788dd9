/*
 * Checks the module switch of the main window without showing it: OpenTab and ShowDefineModule are
 * called by reflection on a fresh FormIndex, and the control they leave in panelMain is inspected
 * and loaded. Several module cases read or set the static FunctionParam.CurrentUseTable, which
 * decides the table a define list shows. SetUp clears the static user rights, but not
 * CurrentUseTable; tests that depend on it set it themselves. Define-list behaviour (editing,
 * deleting, adding, saving, column setup) follows FunctionParam.userEntity.Righttype, which the
 * tests change step by step.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALNOVIK.AppCommons;
using ALNOVIK.AppDefine.Forms;
using Com.App.Patch.Forms.JXCSystem;
using Com.KHSYS.AppCode.Common;
using Com.KHSYS.AppCode.Customer;
using NUnit.Framework;
using RaldeRa.Forms;

namespace RaldeRa.Tests
{
    /// <summary>
    /// The module tabs: OpenTab's cases on a constructed (never shown) FormIndex, and the
    /// modules they put into panelMain.
    /// </summary>
    [TestFixture, Apartment(System.Threading.ApartmentState.STA)]
    public class ModuleTabsTests
    {
        /// <summary>
        /// A new window per test, disposed in TearDown, so no module from an earlier test stays in
        /// panelMain.
        /// </summary>
        FormIndex index;

        [SetUp]
        public void Reset()
        {
            TestDb.Reset();
            index = new FormIndex();
            // Rights are cleared so that each test grants exactly the rights it checks.
            FunctionParam.userEntity.UserRole = "";
            FunctionParam.userEntity.Righttype = "";
        }

        [TearDown]
        public void Close()
        {
            index.Dispose();
        }

        object Call(string method, params object[] args)
        {
            // Looks up a private instance method by name and invokes it on the current window.
            return typeof(FormIndex).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(index, args);
        }

        Control Shown()
        {
            Panel panel = (Panel)typeof(FormIndex).GetField("panelMain", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(index);
            // Switching modules must replace the panel's content, never add to it.
            Assert.That(panel.Controls.Count, Is.EqualTo(1));
            return panel.Controls[0];
        }

        /// <summary>Opens a tab named as OpenTab's case expects; the module it shows.</summary>
        Control Open(string name)
        {
            // The Tag stays fixed and only Name selects OpenTab's case.
            Call("OpenTab", new TabPage { Name = name, Tag = "18018,18092" });
            return Shown();
        }

        static DataTable Rows(GridList list)
        {
            list.LoadList();
            // After LoadList the grid's DataSource is the DataTable holding the loaded rows.
            return (DataTable)list.Grid.DataSource;
        }

        static UCList DefineList(Control shown)
        {
            UCList list = (UCList)shown;
            list.LoadList();
            return list;
        }

        [Test]
        public void FixedModuleListsItsTable()
        {
            TestDb.Exec("insert into kh_email (cfname, subject, username) values ('张三', '报价单', 'u1')");
            Control shown = Open("18092");
            Assert.That(shown, Is.TypeOf<Com.KHSYS.Forms.Email.UCEmail>());
            // ShowModule stores its text argument in AccessibleDescription (see
            // ShowModuleKeepsTheTabTextToDefineLists). Here that text is a code.
            Assert.That(shown.AccessibleDescription, Is.EqualTo("18864"));
            DataTable dt = Rows((GridList)shown);
            Assert.That(dt.Rows.Count, Is.EqualTo(1));
            Assert.That(dt.Rows[0]["主题"], Is.EqualTo("报价单"));
        }

        [Test]
        public void StatisticsCountCustomersByUser()
        {
            TestDb.Exec("insert into cf_customer (cf01, username) values ('甲', 'u1'), ('乙', 'u1'), ('丙', 'u2')");
            DataTable dt = Rows((GridList)Open("18142"));
            // Customers are counted per username, one result row per user, in user order.
            Assert.That(dt.Rows.Cast<DataRow>().Select(r => r["用户"] + ":" + r["客户数"]), Is.EqualTo(new[] { "u1:2", "u2:1" }));
        }

        [Test]
        public void CurrentTableModulesShowThatTable()
        {
            // OpenTab's own table names are opaque: no such table, the list stays empty
            UCJXC jxc = (UCJXC)DefineList(Open("18410"));
            // This case sets CurrentUseTable itself. The table it names does not exist, so the
            // grid gets no data.
            Assert.That(FunctionParam.CurrentUseTable, Is.EqualTo("19092"));
            Assert.That(jxc.Grid.Data, Is.Null);

            TestDb.Exec("insert into jxc_store (partname, quantity) values ('螺丝', 5)");
            // This case uses the table already current, so it is set before opening.
            FunctionParam.CurrentUseTable = "jxc_store";
            jxc = (UCJXC)DefineList(Open("18162"));
            Assert.That(jxc.Grid.Data.Rows[0]["partname"], Is.EqualTo("螺丝"));
            // This list offers no blank row for adding.
            Assert.That(jxc.Grid.AllowUserToAddRows, Is.False);

            // A name that fits no fixed case opens the custom module and becomes the current table
            // itself.
            Control cus = Open("jxc19494");
            Assert.That(cus, Is.TypeOf<Com_App_Custom.Forms.JXCSystem.UCCus>());
            Assert.That(FunctionParam.CurrentUseTable, Is.EqualTo("jxc19494"));
        }

        [Test]
        public void StoreListsItsType()
        {
            TestDb.Exec("insert into jxc_store (stype, partname) values ('19332', '入库件'), ('other', '出库件')");
            DataTable dt = Rows((UCStore)Open("18530"));
            // The store module sets a static type and lists only stock rows of that type.
            Assert.That(UCStore.type, Is.EqualTo("19332"));
            Assert.That(dt.Rows.Cast<DataRow>().Select(r => r["配件名称"]), Is.EqualTo(new[] { "入库件" }));
        }

        [Test]
        public void DefineListFollowsRights()
        {
            Assert.That(Open("18578").GetType(), Is.EqualTo(typeof(UCList)));
            Assert.That(FunctionParam.CurrentUseTable, Is.EqualTo("19386"));

            TestDb.Exec("insert into jxc_store (partname, quantity) values ('螺丝', 5), ('螺母', 3)");
            // define_column gives the list its captions and hidden columns. Rows for other tables
            // would not apply.
            TestDb.Exec("insert into define_column (tablename, field, caption, visible) values ('jxc_store', 'partname', '配件', 1), ('jxc_store', 'remark', '备注', 0)");
            // With these five rights the list allows editing, deleting, adding, saving and column
            // setup, as checked below.
            FunctionParam.userEntity.Righttype = "19560,19574,19588,19602,19644";
            Call("ShowDefineModule", "jxc_store");
            UCList list = DefineList(Shown());
            Assert.That(list.Grid.Columns["partname"].HeaderText, Is.EqualTo("配件"));
            Assert.That(list.Grid.Columns["remark"].Visible, Is.False);
            list.Grid.CurrentCell = list.Grid.Rows[0].Cells["quantity"];
            // BeginEdit returns true only when the cell may be edited.
            Assert.That(list.Grid.BeginEdit(false), Is.True);
            list.Grid.CancelEdit();
            ToolStrip bar = list.Controls.OfType<ToolStrip>().First();
            list.Grid.ClearSelection();
            list.Grid.Rows[1].Selected = true;
            bar.Items["btnDelete"].PerformClick();
            list.Grid.Data.Rows[0]["quantity"] = 9;
            bar.Items["btnAdd"].PerformClick();
            DataRow added = list.Grid.Data.Rows[list.Grid.Data.Rows.Count - 1];
            added["partname"] = "垫片";
            added["quantity"] = 2;
            // Three changes are written in one save: the deleted row, the edited row and the added
            // row.
            Assert.That(Ui.Run(() => bar.Items["btnSave"].PerformClick(), Ui.Answer(DialogResult.OK)), Is.EqualTo(new[] { "已保存 3 条" }));
            Assert.That(TestDb.Scalar("select group_concat(partname, quantity order by tid) from jxc_store"), Is.EqualTo("螺丝9,垫片2"));
            Assert.That(Ui.Run(() => bar.Items["btnSetup"].PerformClick(), f => f.Close()), Is.EqualTo(new[] { "FormColumn" }));

            // With this right alone the list is read-only and hides the add, save and setup
            // buttons.
            FunctionParam.userEntity.Righttype = "19574";
            Call("ShowDefineModule", "jxc_store");
            list = DefineList(Shown());
            list.Grid.CurrentCell = list.Grid.Rows[0].Cells["quantity"];
            Assert.That(list.Grid.BeginEdit(false), Is.False);
            Assert.That(list.Grid.AllowUserToDeleteRows, Is.False);
            bar = list.Controls.OfType<ToolStrip>().First();
            Assert.That(bar.Items["btnAdd"].Available || bar.Items["btnSave"].Available || bar.Items["btnSetup"].Available, Is.False);

            // Without rights the list loads no rows.
            FunctionParam.userEntity.Righttype = "";
            Call("ShowDefineModule", "jxc_store");
            Assert.That(DefineList(Shown()).Grid.Data.Rows.Count, Is.EqualTo(0));
        }

        [Test]
        public void RelatedTablesOpenTheRelatedList()
        {
            // Each of these table-name fragments, behind a "t_" prefix, opens the related-table
            // list instead of the plain one.
            foreach (string fragment in new[] { "19652", "19674", "19696", "19718" })
            {
                Call("ShowDefineModule", "t_" + fragment);
                Assert.That(Shown(), Is.TypeOf<UCRelaList>());
            }
            Call("ShowDefineModule", "jxc_store");
            Assert.That(Shown().GetType(), Is.EqualTo(typeof(UCList)));
        }

        [Test]
        public void ShowModuleKeepsTheTabTextToDefineLists()
        {
            TabControl tabs = (TabControl)typeof(FormIndex).GetField("tabModules", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(index);
            UCJXC jxc = new UCJXC();
            Call("ShowModule", jxc, "说明");
            Assert.That(Shown(), Is.SameAs(jxc));
            Assert.That(jxc.AccessibleDescription, Is.EqualTo("说明"));
            // ShowModule hands the text over by opaque type names, which no class bears
            Assert.That(jxc.current_dbText, Is.EqualTo(""));
            Call("ShowDefineModule", "jxc_store");
            // ShowDefineModule gives the list the selected tab's text, which must not be empty.
            Assert.That(((UCList)Shown()).current_dbText, Is.EqualTo(tabs.SelectedTab.Text).And.Not.Empty);
        }

        [Test]
        public void ColumnEditorEditsTheCustomerColumns()
        {
            // The column editor and the customer forms read CFService's static column table, so it
            // is loaded first.
            new CFService().GetAllFields();
            int rows = 0;
            bool openAfterRefusal = false;
            // The editor form is answered first, then the two save messages, both with OK.
            var seen = Ui.Run(() => Call("menuColumn_Click", null, EventArgs.Empty), f =>
            {
                TableGrid grid = f.Controls.OfType<TableGrid>().First();
                Button save = (Button)f.Controls.Find("btnSave", true)[0];
                rows = grid.Data.Rows.Count;
                // a column without a field is refused: the editor stays open
                grid.AddRow();
                grid.Data.Rows[rows]["caption"] = "无字段";
                save.PerformClick();
                // A refused save must leave the dialog open, with no DialogResult set.
                openAfterRefusal = f.Visible && f.DialogResult == DialogResult.None;
                grid.Data.Select("field = 'cf01'")[0]["caption"] = "客户名";
                save.PerformClick();
            }, Ui.Answer(DialogResult.OK), Ui.Answer(DialogResult.OK));
            // The refused save reports zero rows and the cf01 caption change reports one.
            Assert.That(seen, Is.EqualTo(new[] { "FormColumn", "已保存 0 条", "已保存 1 条" }));
            Assert.That(rows, Is.EqualTo(13));
            Assert.That(openAfterRefusal, Is.True);
            // the customer forms read the edited column
            Assert.That(CFService.dtColumn.Select("field = 'cf01'")[0]["caption"], Is.EqualTo("客户名"));
            // Saving rebuilds the customer field list used by the customer queries.
            Assert.That(CFService.sqldata_long, Does.StartWith("cf00,cf01"));
        }
    }
}
