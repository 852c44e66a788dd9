using System;
using System.Data;
using System.Windows.Forms;

namespace Com.KHSYS.AppCode.Customer
{
    public class CFService : ALNOVIK.TService.AppCode.Rule.BusinessRule
    {
        public static DataTable dtColumn;
        public static string sqldata_long = "";
        public static string cf_tid = "";
        public static string cf_seeid = "";
        public void GetAllFields() { }
        public string GetCounts(string where) { return ""; }
        public DataTable GetCFList(string fields, string where) { return null; }
    }
}
