using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Com.KHSYS.AppCode.Customer
{
    /// <summary>
    /// 业务统计: 按用户统计回访与成交
    /// </summary>
    public class StaticCustomer : ALNOVIK.TService.AppCode.Rule.BusinessRule
    {
        /// <summary>
        /// 日期范围内各用户的回访次数 (username, counts); where 为 " and ..." 条件
        /// </summary>
        public DataTable StaticVisitList(string where, string t_start, string t_end)
        {
            return this.Static("StaticCustomer.StaticVisitList", where, t_start, t_end);
        }

        /// <summary>
        /// 日期范围内各用户的成交笔数与金额 (username, counts, amounts); where 为 " and ..." 条件
        /// </summary>
        public DataTable StaticCJList(string where, string t_start, string t_end)
        {
            return this.Static("StaticCustomer.StaticCJList", where, t_start, t_end);
        }

        DataTable Static(string function, string where, string t_start, string t_end)
        {
            this.Function = function;
            this.JsonCondition = " where 1=1" + where;
            this.JsonData = this.ObjectToJson(new Dictionary<string, string> { { "t_start", t_start }, { "t_end", t_end } });
            return this.SearchList();
        }
    }
}
