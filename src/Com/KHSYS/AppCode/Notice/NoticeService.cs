using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ALNOVIK.AppCommons.Common;

namespace Com.KHSYS.AppCode.Notice
{
    /// <summary>
    /// 通知提醒 (kh_notice)
    /// </summary>
    public class NoticeService : ALNOVIK.TService.AppCode.Rule.BusinessRule
    {
        /// <summary>
        /// 通知列表; where 为 " and ..." 条件
        /// </summary>
        public DataTable GetNoticeList(string where)
        {
            this.Function = "NoticeService.GetNoticeList";
            this.JsonCondition = " where 1=1" + where;
            return this.SearchList();
        }

        /// <summary>
        /// 用户 user 的 ntype 类通知中到期的 (今天, 以及 param 天内的; param 不是数字时只取今天以前的)
        /// </summary>
        public DataTable GetNotice_TodaySee(string where, string user, string param, string ntype)
        {
            int days = 0;
            if (QCommon.IsNatural_Number(param ?? ""))
            {
                days = int.Parse(param);
            }
            this.Function = "NoticeService.GetNotice_TodaySee";
            this.JsonCondition = " where 1=1" + where;
            this.JsonData = this.ObjectToJson(new Dictionary<string, string>
            {
                { "username", user },
                { "ntype", ntype },
                { "dayend", DateTime.Today.AddDays(days + 1).ToString("yyyy-MM-dd") }
            });
            return this.SearchList();
        }

        /// <summary>
        /// 把条件下的通知改为状态 stat; 有改动时返回 true
        /// </summary>
        public bool UpdateNoticeStat(string stat, string where)
        {
            this.Function = "NoticeService.UpdateNoticeStat";
            this.JsonCondition = " where 1=1" + where;
            this.JsonData = this.ObjectToJson(new Dictionary<string, string> { { "stat", stat } });
            return this.ExecuteDatabase() > 0;
        }

        /// <summary>
        /// 删除状态为 stat 的通知 (清理已处理的通知); 有删除时返回 true
        /// </summary>
        public bool deleteNotice(string stat)
        {
            this.Function = "NoticeService.deleteNotice";
            this.JsonData = this.ObjectToJson(new Dictionary<string, string> { { "stat", stat } });
            return this.ExecuteDatabase() > 0;
        }
    }
}
