using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ALNOVIK.AppCommons;

namespace Com.KHSYS.AppCode.SeeCustomer
{
    /// <summary>
    /// 客户回访 (kh_see)
    /// </summary>
    public class SeeService : ALNOVIK.TService.AppCode.Rule.BusinessRule
    {
        /// <summary>
        /// 回访列表, 新的在前; where 为 " and ..." 条件. 分页开启时只取第 page 页 (从 0 起, 每页 PAGESIZE 条)
        /// </summary>
        public DataTable GetSeeList(string where, int page)
        {
            string order = " order by seedate desc, tid desc";
            if (FunctionParam.pageEnable)
            {
                order += string.Format(" limit {0}, {1}", Math.Max(page, 0) * PAGESIZE, PAGESIZE);
            }
            this.Function = "SeeService.GetSeeList";
            this.JsonCondition = " where 1=1" + where + order;
            return this.SearchList();
        }

        /// <summary>
        /// 记录当前用户对客户 seeid 的一次回访, nextdate 为下次回访日期 (没有时为 null); 成功时返回 true
        /// </summary>
        public bool AddSee(string seeid, string cftid, string cfname, string seecontent, string nextdate)
        {
            this.Function = "SeeService.AddSee";
            this.JsonData = this.ObjectToJson(new Dictionary<string, string>
            {
                { "seeid", seeid },
                { "cftid", cftid },
                { "cfname", cfname },
                { "seecontent", seecontent },
                { "nextdate", nextdate },
                { "username", FunctionParam.UserName },
                { "memberid", FunctionParam.Memberid }
            });
            return this.ExecuteDatabase() > 0;
        }

        /// <summary>
        /// 当前用户点评回访 tid; 成功时返回 true
        /// </summary>
        public bool ReviewSee(string tid, string reviewcontent)
        {
            this.Function = "SeeService.ReviewSee";
            this.JsonData = this.ObjectToJson(new Dictionary<string, string>
            {
                { "tid", tid },
                { "reviewcontent", reviewcontent },
                { "reviewuser", FunctionParam.UserName }
            });
            return this.ExecuteDatabase() > 0;
        }
    }
}
