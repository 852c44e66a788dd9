using Com.KHSYS.AppCode.Common;
using Com.KHSYS.AppCode.Notice;

namespace Com.KHSYS.Forms.Notice
{
    /// <summary>
    /// 通知列表
    /// </summary>
    public class UCNotice : GridList
    {
        public UCNotice()
            : base(() => new NoticeService().GetNoticeList(""))
        {
        }
    }
}
