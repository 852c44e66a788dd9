using System.Data;
using System.Linq;
using System.Windows.Forms;
using ALNOVIK.AppCommons;
using NUnit.Framework;
using RaldeRa.AppCode.User;
using UserEntity = RaldeRa.AppCode.User.UserEntity;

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
            Assert.That(Names(us.SearchUserList()), Is.EqualTo("adm,sys1,u1,u2,u3"));
            Assert.That(Names(us.SearchUserList_ByGroup()), Is.EqualTo("adm,sys1,u1,u2"));
            SignIn("adm", "admin", "G1|G2");
            Assert.That(Names(us.SearchUserList_ByGroup()), Is.EqualTo("adm,u1"));
            SignIn("u2", "user", "G3");
            Assert.That(Names(us.SearchUserList_ByGroup()), Is.EqualTo("u2"));
            Assert.That(us.GetNick(), Is.EqualTo("小二"));
            Assert.That(us.GetUserName("u1@x"), Is.EqualTo("u1"));
            UserEntity info = us.GetUserInfo();
            Assert.That(new[] { info.UserName, info.Nick, info.Email }, Is.EqualTo(new[] { "u2", "小二", "u2@x" }));
            SignIn("nobody", "user", "");
            Assert.That(us.IsRegistUser(), Is.False);
        }

        [Test]
        public void AccountInfoAndPasswordsAreUpdated()
        {
            UserService us = new UserService();
            SignIn("u1", "user", "G1");
            var seen = Ui.Run(() =>
            {
                us.UpdateUserInfo(new UserEntity { Nick = "新名", Job = "经理", Email = "n@x" });
                us.UpdateUserPass(new UserEntity { UserPass = "p1" });
            }, Ui.Answer(DialogResult.OK), Ui.Answer(DialogResult.OK));
            Assert.That(seen, Is.EqualTo(new[] { "修改成功！", "修改成功！" }));
            Assert.That(TestDb.Scalar("select concat_ws('|', nick, userjob, useremail, userpass = md5('p1')) from wj_user where username = 'u1'"),
                Is.EqualTo("新名|经理|n@x|1"));
            Assert.That(us.UpdateUserPass("u2", "p2"), Is.True);
            Assert.That(TestDb.Scalar("select count(*) from wj_user where userpass = md5('p2')"), Is.EqualTo("1"));
            Assert.That(us.UpdateUserPass("other", "p3"), Is.False);

            SignIn("nobody", "user", "");
            seen = Ui.Run(() => us.UpdateUserInfo(new UserEntity { Nick = "x", Job = "", Email = "" }), Ui.Answer(DialogResult.OK));
            Assert.That(seen, Is.EqualTo(new[] { "修改错误" }));
        }

        [Test]
        public void UserManagementSearchesAddsEditsResetsAndRemoves()
        {
            UserManageService ums = new UserManageService();
            DataTable all = ums.SearchUserManage("");
            Assert.That(Names(all), Is.EqualTo("adm,sys1,u1,u2,u3"));
            Assert.That(all.Select("username = 'adm'")[0]["usergrouptext"], Is.EqualTo("默认组别"));
            Assert.That(Names(ums.SearchUserManage("usergroup = 'G1'")), Is.EqualTo("other,u1,u3"));

            UserEntity n = new UserEntity { Memberid = "23466", UserName = "new", UserPass = "pw", Nick = "新人", UserGroup = "G1", UserRole = "user" };
            Assert.That(ums.SaveUserManage(n), Is.True);
            Assert.That(ums.SaveUserManage(new UserEntity { Memberid = "23466", UserName = "new", UserPass = "pw" }), Is.False);
            Assert.That(TestDb.Scalar("select concat_ws('|', nick, usergroup, userpass = md5('pw')) from wj_user where username = 'new'"), Is.EqualTo("新人|G1|1"));

            Assert.That(ums.UpdateUserManage(new UserEntity { UserName = "new", Nick = "改名", UserGroup = "G3", UserRole = "admin" }), Is.True);
            Assert.That(TestDb.Scalar("select concat_ws('|', nick, usergroup, userrole) from wj_user where username = 'new'"), Is.EqualTo("改名|G3|admin"));

            string tid = TestDb.Scalar("select tid from wj_user where username = 'new'");
            Assert.That(ums.ResetUserPass(tid), Is.True);
            Assert.That(TestDb.Scalar("select userpass = md5('12345678') from wj_user where tid = " + tid), Is.EqualTo("1"));

            string otherTid = TestDb.Scalar("select tid from wj_user where username = 'other'");
            Assert.That(ums.RemoveUser(otherTid), Is.False);
            Assert.That(ums.RemoveUser(tid), Is.True);
            Assert.That(TestDb.Scalar("select group_concat(username order by username) from wj_user where username in ('new', 'other')"), Is.EqualTo("other"));
        }
    }
}
