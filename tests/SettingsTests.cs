/*
 * Covers the settings menus of the main window. Each test invokes one private menu handler on a
 * new, never shown FormIndex and lets Ui.Run pass each dialog it opens to the given steps in
 * order. A form step fills fields and then hands its button clicks to Later, so that the clicks
 * run inside the dialog's own modal loop and their message boxes reach the following OK or Yes
 * answers. SetUp resets the database and seeds one account whose member id and user name match the
 * signed-in statics that the services use when saving.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using ALNOVIK.AppCommons;
using ALNOVIK.AppDefine.Forms;
using ALNOVIK.TService.AppCode.Common.SercurityLib;
using Com.App.Patch.Forms.JXCSystem;
using Com.App.Patch.Forms.ReportPrint;
using Com.KHSYS.Forms.Params;
using Com.KHSYS.Forms.SysParam;
using NUnit.Framework;
using RaldeRa.AppCode.User;

namespace RaldeRa.Tests
{
    /// <summary>
    /// Dialogs and grids need a single-threaded apartment thread.
    /// </summary>
    [TestFixture, Apartment(System.Threading.ApartmentState.STA)]
    public class SettingsTests
    {
        [SetUp]
        public void Reset()
        {
            TestDb.Reset();
            // These statics tie new rows to the seeded account: an added user takes this member
            // id, and an added part stores it.
            FunctionParam.Memberid = "m1";
            FunctionParam.UserName = "u1";
            TestDb.Exec("insert into wj_user (memberid, username, userpass, nick, usergroup, userrole) values ('m1', 'u1', '', 'Tom', '24298', '24306')");
        }

        /// <summary>Clicks a settings menu of the main window; steps answer what it opens.</summary>
        static List<string> Menu(string handler, params Action<Form>[] steps)
        {
            // Each call gets its own window, disposed in the finally block even when a step fails.
            RaldeRa.Forms.FormIndex index = new RaldeRa.Forms.FormIndex();
            MethodInfo m = typeof(RaldeRa.Forms.FormIndex).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            try
            {
                // Handlers are invoked with a null sender and empty arguments.
                return Ui.Run(() => m.Invoke(index, new object[] { null, EventArgs.Empty }), steps);
            }
            finally
            {
                index.Dispose();
            }
        }

        /// <summary>
        /// One shared answer for the many dialogs that only need OK.
        /// </summary>
        static Action<Form> Ok = Ui.Answer(DialogResult.OK);

        /// <summary>
        /// Runs the steps (a button is clicked) from the dialog's own loop, then closes it, so the
        /// messages they show reach the next handlers.
        /// </summary>
        static void Later(Form f, params Action[] steps)
        {
            // BeginInvoke queues the steps until ShowDialog's loop runs. Clicking inside the form
            // step would come before the modal loop and reach the answers in the wrong order.
            f.BeginInvoke(new Action(() =>
            {
                foreach (Action step in steps)
                {
                    step();
                }
                // A step may already have closed the dialog, and closing a disposed form would
                // throw.
                if (!f.IsDisposed)
                {
                    f.Close();
                }
            }));
        }

        [TestCase("menuBase_Click", "base")]
        [TestCase("menuCustomerParam_Click", "customer")]
        [TestCase("menuSal_Click", "sal")]
        [TestCase("menuEmail_Click", "email")]
        public void SettingsMenuSavesRowsOfItsKind(string menu, string ptype)
        {
            var seen = Menu(menu, f =>
            {
                FormTableGrid d = (FormTableGrid)f;
                Assert.That(d.grid.Data.Rows.Count, Is.GreaterThan(0));
                // Each settings grid must load only parameters of its own type.
                Assert.That(d.grid.Data.Select("ptype <> '" + ptype + "'"), Is.Empty);
                // two rows added, one left empty: it is not written
                d.btnAdd.PerformClick();
                d.btnAdd.PerformClick();
                // The second-to-last row gets the values. The last added row stays empty and must
                // not be written.
                DataRow row = d.grid.Data.Rows[d.grid.Data.Rows.Count - 2];
                row["pname"] = "k1";
                row["pvalue"] = "v1";
                d.grid.Data.Rows[0]["pvalue"] = "changed";
                Later(f, d.btnSave.PerformClick);
            }, Ok);
            // The first entry is the dialog's own name; the save reports the new row and the
            // changed row.
            Assert.That(seen[1], Is.EqualTo("已保存 2 条"));
            Assert.That(TestDb.Scalar("select pvalue from sysparam where ptype = '" + ptype + "' and pname = 'k1'"), Is.EqualTo("v1"));
            Assert.That(TestDb.Scalar("select count(*) from sysparam where pvalue = 'changed' and ptype = '" + ptype + "'"), Is.EqualTo("1"));
            // No row with an empty name reached sysparam.
            Assert.That(TestDb.Scalar("select count(*) from sysparam where pname = ''"), Is.EqualTo("0"));
        }

        [TestCase("menuGroup_Click", "groupname", "usergrouptext")]
        [TestCase("menuRole_Click", "rolename", "userroletext")]
        public void GroupAndRoleNamesAreWhatTheAccountShows(string menu, string column, string shown)
        {
            Menu(menu, f =>
            {
                FormTableGrid d = (FormTableGrid)f;
                // Renaming the first group or role must show in the account's text column, which
                // the user search joins in.
                d.grid.Data.Rows[0][column] = "销售部";
                Later(f, d.btnSave.PerformClick);
            }, Ok);
            DataTable dt = new UserManageService().SearchUserManage("username = 'u1'");
            Assert.That(dt.Rows[0][shown], Is.EqualTo("销售部"));
        }

        [Test]
        public void MyAccountSavesInfoAndChecksTheRepeatedPassword()
        {
            string saved = null, kept = null;
            var seen = Menu("menuMyAccount_Click", f =>
            {
                FormMyAcc d = (FormMyAcc)f;
                Assert.That(d.txtNick.Text, Is.EqualTo("Tom"));
                d.txtNick.Text = "Jerry";
                d.txtPass.Text = "abc";
                d.txtPass2.Text = "abd";
                // The sequence is: save the nick, try differing passwords, then matching ones. The
                // account is then removed so a further change reaches no row.
                Later(f, d.btnSave.PerformClick, d.btnPass.PerformClick, () => d.txtPass2.Text = "abc", d.btnPass.PerformClick,
                    () => { saved = TestDb.Scalar("select concat(nick, ' ', userpass) from wj_user where username = 'u1'"); TestDb.Exec("delete from wj_user"); },
                    () => d.txtPass.Text = d.txtPass2.Text = "xyz", d.btnPass.PerformClick, () => kept = d.txtPass.Text + d.txtPass2.Text);
            }, Ok, Ok, Ok, Ok);
            Assert.That(seen, Is.EqualTo(new[] { "FormMyAcc", "修改成功！", "两次输入的密码不一致", "修改成功！", "修改错误" }));
            // Stores the nick and the MD5 hash of the password, never the password typed.
            Assert.That(saved, Is.EqualTo("Jerry " + MD5.HashString("abc")));
            // a change that reached no account keeps the typed passwords
            Assert.That(kept, Is.EqualTo("xyzxyz"));
        }

        [Test]
        public void UserMenuRefusesEmptyNameAndAddsHashed()
        {
            int rows = 0;
            var seen = Menu("menuUser_Click", f =>
            {
                FormUser d = (FormUser)f;
                // A name of a single space counts as empty and is refused.
                d.txtUserName.Text = " ";
                Later(f, d.btnAdd.PerformClick, () => { d.txtUserName.Text = "u2"; d.txtPass.Text = "pw"; }, d.btnAdd.PerformClick, () => rows = d.grid.Rows.Count);
            }, Ok, Ok);
            // The seeded account plus the one added.
            Assert.That(rows, Is.EqualTo(2));
            Assert.That(seen, Is.EqualTo(new[] { "FormUser", "请输入账户名", "新增成功！" }));
            // The new account takes the signed-in member id, the hashed password and the seeded
            // account's group.
            Assert.That(TestDb.Scalar("select concat(memberid, ' ', userpass, ' ', usergroup) from wj_user where username = 'u2'"), Is.EqualTo("m1 " + MD5.HashString("pw") + " 24298"));
        }

        [Test]
        public void UserMenuEditsResetsAndDeletes()
        {
            string edited = null, pass = null;
            var seen = Menu("menuUser_Click", f =>
            {
                FormUser d = (FormUser)f;
                d.grid.CurrentCell = d.grid.Rows[0].Cells["username"];
                d.txtRighttype.Text = "16176,16190";
                // Edit must write the rights and leave this column as it is, so the column is set
                // directly in the database first.
                TestDb.Exec("update wj_user set userrolevalue = 'x'");
                // Reset stores the hash of the fixed default password. Delete asks for
                // confirmation on the reselected row, which the Yes answer grants.
                Later(f, d.btnEdit.PerformClick, () => edited = TestDb.Scalar("select concat(righttype, ' ', userrolevalue) from wj_user"), d.btnReset.PerformClick,
                    () => pass = TestDb.Scalar("select userpass from wj_user"), () => d.grid.CurrentCell = d.grid.Rows[0].Cells["username"], d.btnDelete.PerformClick);
            }, Ok, Ok, Ui.Answer(DialogResult.Yes));
            Assert.That(edited + " " + pass, Is.EqualTo("16176,16190 x " + MD5.HashString("12345678")));
            Assert.That(seen, Is.EqualTo(new[] { "FormUser", "修改成功！", "密码已重置为 12345678", "确定删除账户 u1 吗?" }));
            // The confirmed delete removed the only account.
            Assert.That(TestDb.Scalar("select count(*) from wj_user"), Is.EqualTo("0"));
        }

        [Test]
        public void AboutShowsNameVersionAndCopyright()
        {
            Menu("menuAbout_Click", f =>
            {
                FormAboutAuthor d = (FormAboutAuthor)f;
                Assert.That(d.lblName.Text, Is.EqualTo(ALNOVIK.AppCommons.Common.QCommon.GetSystemName()));
                Assert.That(d.lblVersion.Text, Does.EndWith("V1.0"));
                Assert.That(d.lblCopyright.Text, Is.EqualTo(ALNOVIK.AppCommons.Common.QCommon.GetCopyright()));
                f.Close();
            });
        }

        [Test]
        public void AddPartNeedsANameAndSavesThePart()
        {
            var seen = Menu("menuAddPart_Click", f =>
            {
                FormAddPart d = (FormAddPart)f;
                d.txtPrice.Text = "12.5";
                // The first save has no part name and is refused. The second saves the part with
                // the price already typed.
                Later(f, d.btnSave.PerformClick, () => d.txtPartName.Text = "滤芯", d.btnSave.PerformClick);
            }, Ok, Ok);
            Assert.That(seen, Is.EqualTo(new[] { "FormAddPart", "请输入配件名称", "保存成功！" }));
            Assert.That(TestDb.Scalar("select concat(partname, ' ', price, ' ', memberid) from jxc_part"), Is.EqualTo("滤芯 12.5 m1"));
        }

        [Test]
        public void PrintTemplateOfTheReceiptIsSavedAndShownAgain()
        {
            // The print template is kept for the current table, so it is set before opening.
            FunctionParam.CurrentUseTable = "cf_customer";
            Menu("menuPrintTemplate_Click", f =>
            {
                FormPrintTemplete d = (FormPrintTemplete)f;
                d.txtFooter.Text = "谢谢惠顾";
                Later(f, d.btnSave.PerformClick);
            }, Ok);
            // The footer is stored under a fixed receipt key and read back when the dialog opens
            // again.
            Assert.That(TestDb.Scalar("select footer from print_template where receipt = '19978'"), Is.EqualTo("谢谢惠顾"));
            Menu("menuPrintTemplate_Click", f =>
            {
                Assert.That(((FormPrintTemplete)f).txtFooter.Text, Is.EqualTo("谢谢惠顾"));
                f.Close();
            });
        }

        [Test]
        public void WebShowsTheAddressSetting()
        {
            Menu("btnWeb_Click", f =>
            {
                // The web dialog starts with the address setting from the test configuration.
                Assert.That(((FormWeb)f).txtUrl.Text, Is.EqualTo("http://127.0.0.1/"));
                f.Close();
            });
        }
    }
}
