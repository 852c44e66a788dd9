using System;
using System.Data;
using System.Windows.Forms;

namespace Com.KHSYS.AppCode.Customer
{
    public class StaticCustomer : ALNOVIK.TService.AppCode.Rule.BusinessRule
    {
        public DataTable StaticVisitList(string where, string t_start, string t_end) { return null; }
        public DataTable StaticCJList(string where, string t_start, string t_end) { return null; }
    }
}
