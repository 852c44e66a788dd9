/*
 * Keeps the user-group table as static state. InitUserGroup runs the named search on a new
 * instance and replaces the shared dtUserGroup reference only when the result is not null.
 */
using System;
using System.Data;
using ALNOVIK.TService.AppCode.Rule;

namespace Com.KHSYS.AppCode.SysParam
{
    /// <summary>
    /// 系统基础数据
    /// </summary>
    public class SysService : BusinessRule
    {
        /// <summary>
        /// 用户组别(groupcode, groupname), 登录时载入
        /// </summary>
        public static DataTable dtUserGroup = new DataTable();

        /// <summary>
        /// 载入用户组别; 读取失败时保留原有数据
        /// </summary>
        public static void InitUserGroup()
        {
            SysService service = new SysService();
            service.Function = "SysService.InitUserGroup";
            DataTable dt = service.SearchList();
            if (dt != null)
            {
                // The reference is swapped rather than the rows copied. Controls bound to the old
                // table keep showing it until they are bound again.
                dtUserGroup = dt;
            }
        }
    }
}
