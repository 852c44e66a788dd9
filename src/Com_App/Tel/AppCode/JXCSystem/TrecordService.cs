using System;
using System.Data;
using System.Windows.Forms;

namespace Com_App.Tel.AppCode.JXCSystem
{
    public class TrecordService : ALNOVIK.TService.AppCode.Rule.BusinessRule
    {
        public void IniDelegete() { }
        public DataTable GetCFDataByPhone(string number) { return null; }
        public bool AddInfo_Tel(NewEntity entity) { return false; }
    }
}
