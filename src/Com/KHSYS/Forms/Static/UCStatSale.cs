/*
 * Statistics grid whose loader runs the business rule function "UCStatSale.GetList" through
 * SearchList and shows the returned table.
 */
using ALNOVIK.TService.AppCode.Rule;
using Com.KHSYS.AppCode.Common;

namespace Com.KHSYS.Forms.Static
{
    /// <summary>
    /// 成交统计: 各用户的成交笔数、数量与金额
    /// </summary>
    public class UCStatSale : GridList
    {
        public UCStatSale()
            : base(() => new BusinessRule { Function = "UCStatSale.GetList" }.SearchList())
        {
        }
    }
}
