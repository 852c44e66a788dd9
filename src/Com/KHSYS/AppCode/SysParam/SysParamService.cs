using System;
using System.Data;
using System.Windows.Forms;

namespace Com.KHSYS.AppCode.SysParam
{
    public class SysParamService : ALNOVIK.TService.AppCode.Rule.BusinessRule
    {
        public void GetParamList(string type) { }
        public string GetParamInfo(string type, string name) { return ""; }
    }
}
