/*
 * Handles registration, login, lookup and updates of user accounts by setting Function,
 * JsonCondition and JsonData on the inherited BusinessRule and then calling SearchList,
 * ExecuteDatabase or GetInfo. Each method assigns these settings before its search or execute
 * call, which consumes them. State is shared through FunctionParam: most queries are scoped to its
 * Memberid and UserName, and UserLogin fills FunctionParam.userEntity and UserName, which the
 * other methods then read. Non-empty passwords are MD5-hashed before they are stored or compared,
 * and several methods report their outcome with a MessageBox.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ALNOVIK.TService.AppCode;
using ALNOVIK.AppCommons;
using RaldeRa.AppCode.Enter;
using ALNOVIK.TService.AppCode.Rule;
using RaldeRa.AppCode.User;
using ALNOVIK.TService.AppCode.Common.SercurityLib;

namespace RaldeRa.AppCode.User
{
    /// <summary>
    /// 人员管理业务规则
    /// </summary>
    public class UserService : BusinessRule
    {
        /// <summary>
        /// 会员账户注册
        /// </summary>
        /// <param name="objUser">人员业务实体</param>
        public bool RegistUserInfo(UserEntity objUser)
        {
            this.Function = "UserService.RegistUserInfo";
            int nRtn;

            // Hashing is done in place on the caller's entity, so after the call objUser.UserPass
            // holds the hash. An empty password is left empty, and a null one throws on Length.
            if (objUser.UserPass.Length > 0)
            {
                objUser.UserPass = MD5.HashString(objUser.UserPass);
            }          
            this.JsonData = this.ObjectToJson(objUser);
            // The target row is chosen by the signed-in FunctionParam.Memberid and UserName, not
            // by fields of objUser.
            this.JsonCondition = " where memberid='" + FunctionParam.Memberid + "' and username = '" + FunctionParam.UserName + "'";
            nRtn = this.ExecuteDatabase();
            // Any positive count from ExecuteDatabase counts as success. Zero or a negative count
            // shows the error box and returns false.
            if (nRtn > 0)
            {
                return true;
            }
            else
            {
                MessageBox.Show("注册用户错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// 获得是否已经人员命名
        /// </summary>
        /// <returns>true:表示有人员命名 false:表示没有命名</returns>
        public bool IsRegistUser()
        {
            this.Function = "UserService.IsRegistUser";
            // The @memberid and @username names match the keys that SignedInUserData serializes
            // into JsonData.
            this.JsonCondition = " where memberid=@memberid and username=@username";
            this.JsonData = SignedInUserData();
            DataTable dt = this.SearchList();
            // A null table and an empty table both mean not registered. One or more matching rows
            // gives true.
            if (dt != null && dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获得买家人员名称列表
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable SearchUserList()
        {
            this.Function = "UserService.SearchUserName";
            // The only filter is the signed-in member id. Unlike SearchUserList_ByGroup, rows are
            // not filtered on Deleted here.
            this.JsonCondition = "where memberid = '" + FunctionParam.Memberid + "'";
            return this.SearchList();
        }
        /// <summary>
        /// 获的当前用户的人员组下的账户名
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable SearchUserList_ByGroup()
        {
            this.Function = "UserService.SearchUserList_ByGroup";
            // Deleted values of 'false', NULL or an empty string all count as not deleted.
            string sqlPart = "memberid=@memberid and (Deleted='false' or Deleted is null or Deleted='') ";
            // The role selects the extra filter: sys adds none and sees every undeleted account of
            // the member, admin adds its right scope, and any other role sees only its own
            // account. A null UserRole throws here.
            if (FunctionParam.userEntity.UserRole.Equals("sys"))
            {

            }
            else if (FunctionParam.userEntity.UserRole.Equals("admin"))
            {
                // Rightscope is split on '|' into OR-ed LIKE terms. For 'A|B' this yields
                // (Rightscope like '%A%' or Rightscope like '%B%' or UserName = @username). An
                // empty Rightscope gives like '%%', which matches any non-null Rightscope.
                string usergrouptext = string.Format("(Rightscope like '%{0}%' or UserName = @username)", FunctionParam.userEntity.Rightscope.Replace("|", "%' or Rightscope like '%"));
                sqlPart = string.Format(@"{0} and {1}", sqlPart, usergrouptext);
            }
            else
            {
                sqlPart = string.Format(@"{0} and username = @username", sqlPart);
            }
            // For an ordinary role the result reads: where (memberid=@memberid and (Deleted...)
            // and username = @username).
            this.JsonCondition = "where" + string.Format(@" ({0})", sqlPart);
            this.JsonData = SignedInUserData();
            return this.SearchList();
        }

        /// <summary>
        /// 人员登录
        /// </summary>
        /// <param name="objUser"></param>
        /// <returns></returns> 
        public bool UserLogin(UserEntity objUser)
        {
            this.Function = "UserService.UserLogin";
            // The plain text is kept so that it can be Base64-encoded later when Tid is "true".
            string UserPassText = objUser.UserPass;
            if (objUser.UserPass.Length > 0)
            {
                objUser.UserPass = MD5.HashString(objUser.UserPass);
            }
            // The hashed password is part of the query, so a wrong password and an unknown account
            // both return no rows and reach the same "account does not exist" message.
            this.JsonCondition = "where 1=1" +
                string.Format(@" and memberid= '{0}' and username='{1}' and userpass='{2}'",
                FunctionParam.Memberid, EscapeSql(objUser.UserName), objUser.UserPass)
                + " and (Deleted ='false' or Deleted is null or Deleted = '')";
            DataTable dt = this.SearchList();
            if (dt != null && dt.Rows.Count > 0)
            {
                var pwd = dt.Rows[0][ZZConstant.Field_UserPass].ToString();
                // string.Equals is ordinal and case-sensitive. A row whose stored hash differs
                // from the computed one, even only in letter case, falls to the else branch.
                if (objUser.UserPass.Equals(pwd))
                {
                    // When Tid is "true" the password is kept as Base64 of the plain text;
                    // otherwise it is cleared. The caller's entity and FunctionParam.userEntity
                    // get the same value.
                    FunctionParam.userEntity.UserPass = objUser.UserPass = "true".Equals(objUser.Tid) ? ALNOVIK.AppCommons.Common.Base64.EncodeBase64(UserPassText) : string.Empty;
                    // UserName must be set before UserExists, because SignedInUserData reads it to
                    // build the lookup parameters.
                    FunctionParam.UserName = objUser.UserName;

                    UserExists();
                    // This is applied after UserExists, which overwrites Tid from the database
                    // row, so the caller's login choice is the one that gets saved.
                    FunctionParam.userEntity.Tid = objUser.Tid;
                    // The entity, including the stored password form, is saved to the user XML
                    // only on a successful login.
                    ALNOVIK.AppCommons.Common.QCommon.SaveUserXml(FunctionParam.userEntity);
                    return true;
                }
                else
                {
                    MessageBox.Show("错误:登录账户或密码错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("错误:该账户不存在,请检查你的输入", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// 查找用户组信息-2014年12月31
        /// </summary>
        private void UserExists()
        {
            // Copies the signed-in account's record from UserManageService into
            // FunctionParam.userEntity. If no row is found, the entity keeps its previous values.
            RaldeRa.AppCode.User.UserManageService ums = new RaldeRa.AppCode.User.UserManageService();
            // This is passed without a leading where. The placeholders are filled from the
            // JsonData set on ums, not on this instance.
            string condition = "memberid=@memberid and username=@username";
            ums.JsonData = SignedInUserData();
            DataTable dt = ums.SearchUserManage(condition);

            if (dt != null && dt.Rows.Count > 0)
            {
                // Only the first row is read. UserPass is not among the copied fields, so the
                // value set by UserLogin survives.
                FunctionParam.userEntity.UserName = dt.Rows[0][ZZConstant.Field_UserName].ToString();
                FunctionParam.userEntity.Email = dt.Rows[0][ZZConstant.Field_UserEmail].ToString();
                FunctionParam.userEntity.Job = dt.Rows[0][ZZConstant.Field_UserJob].ToString();
                FunctionParam.userEntity.Memberid = dt.Rows[0][ZZConstant.Field_Memberid].ToString();
                FunctionParam.userEntity.Nick = dt.Rows[0][ZZConstant.Field_Nick].ToString();
                FunctionParam.userEntity.Tid = dt.Rows[0][ZZConstant.Field_Tid].ToString();
                FunctionParam.userEntity.UserGroup = dt.Rows[0][ZZConstant.Field_UserGroup].ToString();
                FunctionParam.userEntity.UserGroupText = dt.Rows[0][ZZConstant.Field_UserGroupText].ToString();
                FunctionParam.userEntity.UserRole = dt.Rows[0][ZZConstant.Field_UserRole].ToString();
                FunctionParam.userEntity.UserRoleText = dt.Rows[0][ZZConstant.Field_UserRoleText].ToString();
                FunctionParam.userEntity.Rightscope = dt.Rows[0][ZZConstant.Field_Rightscope].ToString();
                FunctionParam.userEntity.Righttype = dt.Rows[0][ZZConstant.Field_Righttype].ToString();
                FunctionParam.userEntity.Rightmod = dt.Rows[0][ZZConstant.Field_Rightmod].ToString();
            }
            dt = null;
        }

        /// <summary>
        /// 修改信息
        /// </summary>
        /// <param name="objUser"></param>
        /// <returns></returns>
        public bool UpdateUserInfo(UserEntity objUser)
        {
            this.Function = "UserService.UpdateUserInfo";
            // The signed-in member and user replace whatever the caller put in these fields, so
            // only the current account is changed. The caller's entity is modified as well.
            objUser.Memberid = FunctionParam.Memberid;
            objUser.UserName = FunctionParam.UserName;
            this.JsonData = this.ObjectToJson(objUser);
            // @Memberid and @UserName match the entity's property names as serialized by
            // ObjectToJson.
            this.JsonCondition = "where memberid=@Memberid and username=@UserName";
            int nRtn = this.ExecuteDatabase();
            if (nRtn > 0)
            {
                MessageBox.Show("修改成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            else
            {
                MessageBox.Show("修改错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// 修改信息
        /// </summary>
        /// <param name="objUser"></param>
        /// <returns></returns>
        public bool UpdateUserPass(UserEntity objUser)
        {
            this.Function = "UserService.UpdateUserPass";
            int nRtn;
            // Uses the same in-place hashing as RegistUserInfo; an empty password goes into
            // JsonData unhashed.
            if (objUser.UserPass.Length > 0)
            {
                objUser.UserPass = MD5.HashString(objUser.UserPass);
            }
            objUser.Memberid = FunctionParam.Memberid;
            objUser.UserName = FunctionParam.UserName;
            this.JsonData = this.ObjectToJson(objUser);
            this.JsonCondition = "where memberid=@Memberid and username=@UserName";
            nRtn = this.ExecuteDatabase();
            if (nRtn > 0)
            {
                MessageBox.Show("修改成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            else
            {
                MessageBox.Show("修改错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// 修改信息
        /// </summary>
        /// <param name="UserName"></param>
        /// <param name="UserPass"></param>
        /// <returns></returns>
        public bool UpdateUserPass(string UserName,string UserPass)
        {
            // Unlike the entity overload, this one takes the target user name from the caller,
            // shows no message box and hashes even an empty password.
            this.Function = "UserService.UpdateUserPass";            
            UserEntity user = new UserEntity ();
            user.UserName = UserName;
            user.UserPass = MD5.HashString(UserPass);
            this.JsonData = this.ObjectToJson(user);
            // The row is matched by the signed-in member id and the given user name.
            this.JsonCondition = "where memberid='" + FunctionParam.Memberid + "' and username = '" + EscapeSql(UserName) + "'";
            int  nRtn = this.ExecuteDatabase();
            if (nRtn > 0)
            {
                return true;
            }
            else
            {
                return false ;
            }
        }

        /// <summary>
        /// 获得账户信息
        /// </summary>
        /// <returns>UserEntity</returns>
        public UserEntity GetUserInfo()
        {
            // If no row matches, this entity is returned with its default field values rather than
            // null.
            UserEntity objUser = new UserEntity();

            this.Function = "UserService.GetUserInfo";
            this.JsonCondition = "where memberid=@memberid and username=@username";
            this.JsonData = SignedInUserData();
            DataTable dt = this.SearchList();
            if (dt != null && dt.Rows.Count > 0)
            {
                objUser.UserName = dt.Rows[0][ZZConstant.Field_UserName].ToString();
                // UserPass is copied exactly as it is stored in the row.
                objUser.UserPass = dt.Rows[0][ZZConstant.Field_UserPass].ToString();
                objUser.Job = dt.Rows[0][ZZConstant.Field_UserJob].ToString();
                objUser.Email = dt.Rows[0][ZZConstant.Field_UserEmail].ToString();
                objUser.Nick = dt.Rows[0][ZZConstant.Field_Nick].ToString();
            }
            return  objUser;
        }        

        /// <summary>
        /// 获得用户阿里昵称
        /// </summary>
        /// <returns>用户昵称</returns>
        public string GetNick()
        {
            // Looks up by user name alone, without the member id used by the other queries.
            return this.GetInfo("nick","wj_user",string.Format ("where username = '{0}'", EscapeSql(FunctionParam.UserName)));
        }

        /// <summary>
        /// 根据邮箱获得用户名
        /// </summary>
        /// <param name="Email">邮箱</param>
        /// <returns>用户名</returns>
        public string GetUserName(string Email)
        {
            // Selects the UserName column of the row whose UserEmail matches; the address is
            // escaped before it is quoted.
            return this.GetInfo("UserName", "wj_user", string.Format("where UserEmail = '{0}'" ,EscapeSql(Email)));
        }

        /// <summary>
        /// 当前登录账户的参数 (@memberid, @username)
        /// </summary>
        private string SignedInUserData()
        {
            // Serializes an anonymous object, so the JSON keys are memberid and username, matching
            // the @memberid and @username placeholders.
            return this.ObjectToJson(new { memberid = FunctionParam.Memberid, username = FunctionParam.UserName });
        }

        /// <summary>
        /// 转义SQL字符串中的特殊字符
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns>转义后的值</returns>
        private static string EscapeSql(string value)
        {
            // Null passes through unchanged, so callers get null back rather than an exception.
            if (value == null)
            {
                return value;
            }
            // Doubles backslashes and single quotes: O'Brien becomes O''Brien, and a\b becomes
            // a\\b.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
