/*
 * Statistics grid whose loader runs the business rule function "UCStatKH.GetList" through
 * SearchList and shows the returned table.
 */
using ALNOVIK.TService.AppCode.Rule;
using Com.KHSYS.AppCode.Common;

namespace Com.KHSYS.Forms.Static
{
    /// <summary>
    /// 客户统计: 各用户的客户数
    /// </summary>
    public class UCStatKH : GridList
    {
        public UCStatKH()
            : base(() => new BusinessRule { Function = "UCStatKH.GetList" }.SearchList())
        {
        }
    }
}
