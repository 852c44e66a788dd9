// Stand-in for the vendor framework's define services (ALNOVIK.AppDefine.AppCode): the debug
// mode (off), the customer-edit hand-over and the system lists.
using System.Data;
using ALNOVIK.TService.AppCode.DAO;

namespace ALNOVIK.AppDefine.AppCode
{
    public static class ColumnService
    {
        // Always off: the debug mode skips the licence check, which stays in force.
        public static bool Enable_Debug()
        {
            return false;
        }
    }

    public static class DefineService
    {
        public delegate void ShowCustEdit(string seeid);
        public static ShowCustEdit showCustEdit;
    }

    public class SysParamService
    {
        public DataTable GetSysList(string sql)
        {
            return ExecuteData.ExecuteTable(sql);
        }
    }
}
