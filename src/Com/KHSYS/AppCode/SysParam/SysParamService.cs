/*
 * Reads sysparam rows through the BusinessRule search pipeline. Each method sets Function and a
 * JSON filter, calls SearchList, and then reads the returned DataTable. GetParamList returns
 * nothing; its only effect is for the base category, where it refreshes the static
 * FunctionParam.cusTabShow. GetParamInfo returns one value as a string.
 */
using System;
using System.Data;
using ALNOVIK.AppCommons;
using ALNOVIK.TService.AppCode.Rule;

namespace Com.KHSYS.AppCode.SysParam
{
    /// <summary>
    /// 系统参数(sysparam 表: 类别 ptype, 名称 pname, 值 pvalue)
    /// </summary>
    public class SysParamService : BusinessRule
    {
        /// <summary>
        /// 载入一个类别的参数; 基础参数载入时设置 FunctionParam.cusTabShow (开通的功能编码)
        /// </summary>
        /// <param name="type">参数类别</param>
        public void GetParamList(string type)
        {
            this.Function = "SysParamService.GetParamList";
            this.JsonData = this.ObjectToJson(new { ptype = type });
            DataTable dt = this.SearchList();
            // A null table returns before the reset below, so a failed read keeps the earlier
            // cusTabShow.
            if (dt == null)
            {
                return;
            }
            if (type == ParamEnum.Param_Base)
            {
                // The value is reset before the scan. If the base rows have no cusTabShow entry it
                // ends up empty instead of keeping an older value; with duplicate rows, the last
                // one wins.
                FunctionParam.cusTabShow = "";
                foreach (DataRow row in dt.Rows)
                {
                    if (row["pname"].ToString() == "cusTabShow")
                    {
                        FunctionParam.cusTabShow = row["pvalue"].ToString();
                    }
                }
            }
            dt.Dispose();
        }

        /// <summary>
        /// 取一个参数的值, 没有时为空串
        /// </summary>
        /// <param name="type">参数类别</param>
        /// <param name="name">参数名称</param>
        public string GetParamInfo(string type, string name)
        {
            this.Function = "SysParamService.GetParamInfo";
            this.JsonData = this.ObjectToJson(new { ptype = type, pname = name });
            DataTable dt = this.SearchList();
            if (dt != null && dt.Rows.Count > 0)
            {
                // If several rows share the same type and name, only the first row returned is
                // used.
                return dt.Rows[0]["pvalue"].ToString();
            }
            return "";
        }
    }
}
