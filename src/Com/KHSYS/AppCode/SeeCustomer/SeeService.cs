using System;
using System.Data;
using System.Windows.Forms;

namespace Com.KHSYS.AppCode.SeeCustomer
{
    public class SeeService : ALNOVIK.TService.AppCode.Rule.BusinessRule
    {
        public DataTable GetSeeList(string where, int page) { return null; }
    }
}
