/*
 * Both methods ask the shared BusinessRule pipeline to run a named database function. Each one
 * sets Function, sets JsonCondition to an empty string so a value left from an earlier call on the
 * same instance is not sent, puts the notice type into JsonData, and then calls ExecuteDatabase.
 * lstAlarm is static, so every instance in the process shares it.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Com.KHSYS.AppCode.SysParam
{
    /// <summary>
    /// 提醒服务: 生成今天的回访提醒和客户生日提醒(kh_notice), 每天一次
    /// </summary>
    public class AlarmService : ALNOVIK.TService.AppCode.Rule.BusinessRule
    {
        /// <summary>首页读出的要弹出提醒的通知标题</summary>
        public static List<string> lstAlarm = new List<string>();

        /// <summary>
        /// 回访提醒: 下次回访日期(kh_see.nextdate)是今天的回访, 每条回访一条通知;
        /// 类型取首页"今日回访"列表所查的类型, 今天已生成的不再生成
        /// </summary>
        public void CreateAlertNotice()
        {
            Function = "AlarmService.CreateAlertNotice";
            JsonCondition = "";
            // The type is read from a LookupText entry rather than written as a literal. It is
            // serialized as the ntype field of the JSON payload.
            JsonData = ObjectToJson(new { ntype = LookupText.StringLookup.Get(5374) });
            ExecuteDatabase();
        }

        /// <summary>
        /// 生日提醒: 今天过生日的客户各一条通知(类型 birthday), 今天已生成的不再生成
        /// </summary>
        public void CreateBirthDayNotice()
        {
            Function = "AlarmService.CreateBirthDayNotice";
            JsonCondition = "";
            JsonData = ObjectToJson(new { ntype = "birthday" });
            ExecuteDatabase();
        }
    }
}
