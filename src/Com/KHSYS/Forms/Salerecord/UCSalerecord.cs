/*
 * Grid list whose loader runs the named BusinessRule search with no filter set, the same pattern
 * as the email list.
 */
using ALNOVIK.TService.AppCode.Rule;
using Com.KHSYS.AppCode.Common;

namespace Com.KHSYS.Forms.Salerecord
{
    /// <summary>
    /// 成交记录列表
    /// </summary>
    public class UCSalerecord : GridList
    {
        public UCSalerecord()
            : base(() => new BusinessRule { Function = "UCSalerecord.GetList" }.SearchList())
        {
        }
    }
}
