using System;
using System.Data;
using System.Windows.Forms;

namespace Com.KHSYS.AppCode.SysParam
{
    public class SysService : ALNOVIK.TService.AppCode.Rule.BusinessRule
    {
        public static void InitUserGroup() { }
    }
}
