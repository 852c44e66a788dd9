using ALNOVIK.TService.AppCode.Rule;
using Com.KHSYS.AppCode.Common;

namespace Com.APP.WorkPlan.Forms.NewSys
{
    /// <summary>
    /// 工作报告列表
    /// </summary>
    public class UCWorkReport : GridList
    {
        public UCWorkReport()
            : base(() => new BusinessRule { Function = "UCWorkReport.GetList" }.SearchList())
        {
        }
    }
}
