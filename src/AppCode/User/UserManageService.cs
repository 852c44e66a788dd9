/*
 * Builds and runs user-record requests through the inherited BusinessRule. Each method first sets
 * Function to a named operation, then sets JsonCondition (and, for writes, JsonData), and only
 * then calls SearchList or ExecuteDatabase, which read that shared state. Every condition is
 * scoped to FunctionParam.Memberid. Username and tid values are quoted with single quotes doubled.
 * Write methods report success as at least one affected row.
 */
using System;
using System.Data;
using ALNOVIK.AppCommons;
using ALNOVIK.TService.AppCode.Common;
using SercurityLib = ALNOVIK.TService.AppCode.Common.SercurityLib;

namespace RaldeRa.AppCode.User
{
    public class UserManageService : ALNOVIK.TService.AppCode.Rule.BusinessRule
    {
        public static string User_tid = "User";

        /// <summary>
        /// 检索用户管理
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable SearchUserManage(string condition)
        {
            // Function, JsonCondition and JsonData are instance state read by
            // SearchList/ExecuteDatabase, so all three must be set before the call that runs them.
            Function = "csCommUser_SEARCH";
            //默认条件
            if (condition.Length <= 0)
            {
                // An empty condition falls back to the current member only, e.g. Memberid M1 gives
                // "memberid='M1' ", which is then wrapped as " and (memberid='M1' ) ". A null
                // condition throws here on Length.
                condition = string.Format("memberid='{0}' ", FunctionParam.Memberid);
            }
            //自定义查询条件
            JsonCondition = "{ConditionSqlParams:["
                + string.Format("{{Condition:\" and ({0}) \"}}", condition)
                + "]}";
            // SearchList runs the function with the condition set above and returns its rows.
            return SearchList();
        }

        /// <summary>
        /// 更新用户信息
        /// </summary>
       /// <param name="userEntity"></param>
        /// <returns></returns>
        public bool UpdateUserManage(UserEntity userEntity)
        {
            Function = "csCommUser_LIST_UPD";

            // A null UserName becomes empty. Quotes are doubled, so O'Neil yields " and
            // memberid='M1'  and (username='O''Neil')".
            JsonCondition = "{ConditionSqlParams:["
                + string.Format("{{Condition:\" and memberid='{0}'  and (username='{1}')\"}}",
                FunctionParam.Memberid, (userEntity.UserName ?? string.Empty).Replace("'", "''"))
                + "]}";
            // The whole entity is serialized as the update data, so every field it carries is
            // sent.
            JsonData = ObjectToJson(userEntity);

            int affecedRow = ExecuteDatabase();
            // Zero affected rows, for example when no user matches the member and username,
            // returns false.
            return (affecedRow > 0);
        }


        /// <summary>
        /// 保存用户信息
        /// </summary>
        /// <param name="userEntity"></param>
        /// <returns></returns>
        public bool SaveUserManage(UserEntity userEntity)
        {
            Function = "csCommUser_LIST_ADD";
            // A non-empty password is replaced in the caller's entity by its MD5 hash before
            // serialization, so the stored value is the hash. An empty one is kept as is, and a
            // null UserPass throws on Length.
            if (userEntity.UserPass.Length > 0)
            {
                userEntity.UserPass = SercurityLib.MD5.HashString(userEntity.UserPass);
            }
            JsonCondition = "{ConditionSqlParams:["
                + string.Format("{{Condition:\"  and memberid='{0}'  and (username='{1}')\"}}",
                FunctionParam.Memberid, (userEntity.UserName ?? string.Empty).Replace("'", "''"))
                + "]}";
            JsonData = ObjectToJson(userEntity);

            int affecedRow = ExecuteDatabase();
            return (affecedRow > 0);
        }

        /// <summary>
        /// 重置用户密码
        /// </summary>
        /// <param name="tid"></param>
        /// <returns></returns>
        public bool ResetUserPass(string tid)
        {
            //功能函数
            Function = "csCommUser_LIST_PASSWORD";

            // The reset value is the MD5 hash of a fixed default. It is passed in the tid field of
            // the parameter data, while the row is chosen by memberid and tid in the condition.
            string defaultPass = SercurityLib.MD5.HashString("12345678");
            JsonCondition = "{ConditionSqlParams:["
             + string.Format("{{Condition:\" and memberid='{0}'  and tid='{1}'\"}}",
             FunctionParam.Memberid, (tid ?? string.Empty).Replace("'", "''"))
             + "]}";
            // The comma after the first object is closed by a trailing empty object, giving an
            // array like [{tid:'...'},{}].
            JsonData = "{PatameterData:["
                + string.Format("{{tid:'{0}'}},", defaultPass)
                + "{}]}";

            int affecedRow = ExecuteDatabase();
            return (affecedRow > 0);
        }


        /// <summary>
        /// 删除用户信息
        /// </summary>
        /// <param name="tid"></param>
        /// <returns></returns>
        public bool RemoveUser(string tid)
        {
            //功能函数
            Function = "csCommUser_LIST_DEL";
            // The row to delete is matched on both the member and tid, with the tid quotes
            // doubled.
            JsonCondition = "{ConditionSqlParams:["
             + string.Format("{{Condition:\" and memberid='{0}'  and tid='{1}'\"}}",
             FunctionParam.Memberid, (tid ?? string.Empty).Replace("'", "''"))
             + "]}";
            //更新JSON数据
            JsonData = "{PatameterData:["
                + string.Format("{{tid:'{0}'}},", tid)
                + "{}]}";

            int affecedRow = ExecuteDatabase();
            return (affecedRow > 0);
        }


    }
}
