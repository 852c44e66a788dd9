// Stand-in for the vendor framework's define services (ALNOVIK.AppDefine.AppCode): the debug
// setting, the customer-edit hand-over and the system lists.
using System.Data;
using ALNOVIK.AppCommons.Common;
using ALNOVIK.TService.AppCode.DAO;

namespace ALNOVIK.AppDefine.AppCode
{
    public static class ColumnService
    {
        /// <summary>The main settings' debug key: "true" switches the debug log on.</summary>
        public static bool Enable_Debug()
        {
            return QCommon.GetConfig("debug").Trim().ToLower() == "true";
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
