/*
 * Grid of visit records; its loader calls SeeService.GetSeeList with an empty string and 0.
 */
using Com.KHSYS.AppCode.Common;
using Com.KHSYS.AppCode.SeeCustomer;

namespace Com.KHSYS.Forms.SeeCustomer
{
    /// <summary>
    /// 回访列表
    /// </summary>
    public class UCSee : GridList
    {
        public UCSee()
            : base(() => new SeeService().GetSeeList("", 0))
        {
        }
    }
}
