using System;
using System.Data;
using System.Windows.Forms;

namespace Com.KHSYS.AppCode.SysParam
{
    public class MobileService : ALNOVIK.TService.AppCode.Rule.BusinessRule
    {
        public string ShowArea(string number) { return ""; }
    }
}
