using Com.KHSYS.AppCode.Common;
using Com.KHSYS.AppCode.Customer;

namespace Com.KHSYS.Forms.Customer
{
    /// <summary>
    /// 客户列表 (groupCodes: 所在分组的模块代码)
    /// </summary>
    public class UCCustomer : GridList
    {
        public UCCustomer(string groupCodes)
            : base(() => new CFService().GetCFList("", ""))
        {
        }
    }
}
