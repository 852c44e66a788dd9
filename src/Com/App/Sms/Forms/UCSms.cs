using Com.App.Sms.AppCode.Sms;
using Com.KHSYS.AppCode.Common;

namespace Com.App.Sms.Forms
{
    /// <summary>
    /// 短信列表: 队列中的短信及其发送状态
    /// </summary>
    public class UCSms : GridList
    {
        public UCSms()
            : base(() => new SmsServer().GetSmsList())
        {
        }
    }
}
