/*
 * Statistics grid whose loader runs the business rule function "UCStaticKC.GetList" through
 * SearchList and shows the returned table.
 */
using ALNOVIK.TService.AppCode.Rule;
using Com.KHSYS.AppCode.Common;

namespace Com.KHSYS.Forms.Static
{
    /// <summary>
    /// 出入库统计: 各用户的出入库笔数与数量
    /// </summary>
    public class UCStaticKC : GridList
    {
        public UCStaticKC()
            : base(() => new BusinessRule { Function = "UCStaticKC.GetList" }.SearchList())
        {
        }
    }
}
