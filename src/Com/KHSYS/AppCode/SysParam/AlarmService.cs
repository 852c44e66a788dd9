using System;
using System.Data;
using System.Windows.Forms;

namespace Com.KHSYS.AppCode.SysParam
{
    public class AlarmService : ALNOVIK.TService.AppCode.Rule.BusinessRule
    {
        public static System.Collections.Generic.List<string> lstAlarm = new System.Collections.Generic.List<string>();
        public void CreateAlertNotice() { }
        public void CreateBirthDayNotice() { }
    }
}
