using System;
using System.Data;
using System.Windows.Forms;

namespace Com.KHSYS.AppCode.NewSys
{
    public class NewService : ALNOVIK.TService.AppCode.Rule.BusinessRule
    {
        public int ProSql(string sql) { return 0; }
        public DataTable GetData(string table, string field, string where) { return null; }
    }
}
