using System;
using System.Data;

namespace Com.KHSYS.AppCode.SysParam
{
    /// <summary>
    /// 号码归属地 (mobile_area: 号段或区号 -> 地区)
    /// </summary>
    public class MobileService : ALNOVIK.TService.AppCode.Rule.BusinessRule
    {
        /// <summary>
        /// 号码的归属地: 号码开头最长的一个号段 (手机前 7 位, 固话区号); 没有时为空
        /// </summary>
        public string ShowArea(string number)
        {
            this.Function = "MobileService.ShowArea";
            this.JsonData = ObjectToJson(new { number = number });
            DataTable dt = this.SearchList();
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0]["area"].ToString() : "";
        }
    }
}
