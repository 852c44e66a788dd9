/*
 * Checks UserService against six seeded accounts. It covers which accounts each signed-in role
 * sees, the nick and email lookups, sign-in with a quoted name and the registered-user check.
 * Setup seeds member 23466, including a deleted account, and adds one account of another member;
 * SignIn sets FunctionParam directly instead of logging in.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ALNOVIK.AppCommons;
using NUnit.Framework;
using RaldeRa.AppCode.User;

namespace RaldeRa.Tests
{
    [TestFixture, Apartment(System.Threading.ApartmentState.STA)]
    public class UserServiceTests
    {
        [SetUp]
        public void Reset()
        {
            // takes a quit an earlier test's Application.Exit left for the next message loop (Mono)
            Application.DoEvents();
            TestDb.Reset();
            // A sys account, an admin scoped to G1|G2, users in G1 and G3, a deleted G1 user and
            // an account of member 99999.
            TestDb.Exec("insert into wj_user(memberid, username, userpass, nick, useremail, usergroup, userrole, rightscope, deleted) values "
                + "('23466', 'sys1', md5('a'), '系统', 's@x', '24298', 'sys', '', 'false'),"
                + "('23466', 'adm', md5('a'), '管理', 'a@x', '24298', 'admin', 'G1|G2', 'false'),"
                + "('23466', 'u1', md5('a'), '小一', 'u1@x', 'G1', 'user', 'G1', 'false'),"
                + "('23466', 'u2', md5('a'), '小二', 'u2@x', 'G3', 'user', 'G3', 'false'),"
                + "('23466', 'u3', md5('a'), '小三', 'u3@x', 'G1', 'user', 'G1', 'true'),"
                + "('99999', 'other', md5('a'), '别家', 'o@x', 'G1', 'user', 'G1', 'false')");
            FunctionParam.Memberid = "23466";
        }

        static string Names(DataTable dt)
        {
            // Sorted, so the comparisons do not depend on the query's row order.
            return string.Join(",", dt.Rows.Cast<DataRow>().Select(r => r["username"].ToString()).OrderBy(n => n));
        }

        static void SignIn(string name, string role, string scope)
        {
            FunctionParam.UserName = name;
            FunctionParam.userEntity = new ALNOVIK.AppCommons.UserEntity { UserName = name, UserRole = role, Rightscope = scope };
        }

        [Test]
        public void AccountListsFollowTheSignedInRole()
        {
            UserService us = new UserService();
            SignIn("sys1", "sys", "");
            Assert.That(us.IsRegistUser(), Is.True);
            // The full list holds every account of member 23466, deleted u3 included, and excludes
            // the other member's account.
            Assert.That(Names(us.SearchUserList()), Is.EqualTo("adm,sys1,u1,u2,u3"));
            // The group list leaves out the deleted account.
            Assert.That(Names(us.SearchUserList_ByGroup()), Is.EqualTo("adm,sys1,u1,u2"));
            SignIn("adm", "admin", "G1|G2");
            // The admin sees itself and the non-deleted user of its scope groups.
            Assert.That(Names(us.SearchUserList_ByGroup()), Is.EqualTo("adm,u1"));
            SignIn("u2", "user", "G3");
            Assert.That(Names(us.SearchUserList_ByGroup()), Is.EqualTo("u2"));
            Assert.That(us.GetNick(), Is.EqualTo("小二"));
            // Looks up the account name by email.
            Assert.That(us.GetUserName("u1@x"), Is.EqualTo("u1"));
            // a name with a quote signs in and is then read back; a login without "save password" keeps no password
            TestDb.Exec("insert into wj_user(memberid, username, userpass, nick, usergroup, userrole, deleted) values ('23466', 'o''neil', md5('a'), '小欧', 'G1', 'user', 'false')");
            // The plain password "a" signs in against the md5 stored in the row.
            Assert.That(us.UserLogin(new RaldeRa.AppCode.User.UserEntity { UserName = "o'neil", UserPass = "a", Tid = "false" }), Is.True);
            Assert.That(FunctionParam.userEntity.Nick + "|" + ALNOVIK.AppCommons.Common.QCommon.GetUserConfig("password"), Is.EqualTo("小欧|"));
            // After the login the signed-in account is the quoted name, which the group list, the
            // nick and the registered check all read back.
            Assert.That(Names(us.SearchUserList_ByGroup()) + "|" + us.GetNick() + "|" + us.IsRegistUser(), Is.EqualTo("o'neil|小欧|True"));
            SignIn("nobody", "user", "");
            // A name with no account row is not registered.
            Assert.That(us.IsRegistUser(), Is.False);
        }
    }
}
