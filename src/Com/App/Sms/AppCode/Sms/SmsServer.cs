using System;
using System.Data;
using System.Windows.Forms;

namespace Com.App.Sms.AppCode.Sms
{
    public class SmsServer : ALNOVIK.TService.AppCode.Rule.BusinessRule
    {
        public void ThreadSmsSend() { }
        public void CreteZdSendsms() { }
    }
}
