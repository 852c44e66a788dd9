using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ALNOVIK.AppCommons;

namespace Com.KHSYS.AppCode.Customer
{
    /// <summary>
    /// 客户资料 (cf_customer)
    /// </summary>
    public class CFService : ALNOVIK.TService.AppCode.Rule.BusinessRule
    {
        /// <summary>客户表的列定义 (define_column)</summary>
        public static DataTable dtColumn;
        /// <summary>列定义的字段, 逗号分隔</summary>
        public static string sqldata_long = "";
        /// <summary>当前客户的序号 (cf11)</summary>
        public static string cf_tid = "";
        /// <summary>当前客户的编号 (cf00)</summary>
        public static string cf_seeid = "";

        /// <summary>
        /// 读取客户表的列定义, 只在尚未读取 (或已清空) 时读取
        /// </summary>
        public void GetAllFields()
        {
            if (dtColumn != null && dtColumn.Rows.Count > 0)
            {
                return;
            }
            this.Function = "CFService.GetAllFields";
            this.JsonData = "{PatameterData:[{tablename:'" + LookupText.StringLookup.JuxGFhoTj(19960) + "'}]}";
            DataTable dt = this.SearchList();
            if (dt == null)
            {
                return;
            }
            dtColumn = dt;
            List<string> fields = new List<string>();
            foreach (DataRow row in dt.Rows)
            {
                fields.Add(row["field"].ToString());
            }
            sqldata_long = string.Join(",", fields);
        }

        /// <summary>
        /// 条件下的客户数 (where 为 " and ..." 条件); 查询失败时为 "0"
        /// </summary>
        public string GetCounts(string where)
        {
            this.Function = "CFService.GetCounts";
            this.JsonCondition = " where 1=1" + where;
            DataTable dt = this.SearchList();
            if (dt == null || dt.Rows.Count == 0)
            {
                return "0";
            }
            return dt.Rows[0][0].ToString();
        }

        /// <summary>
        /// 客户列表 (全部字段), where 为 " and ..." 条件
        /// </summary>
        public DataTable GetCFList(string fields, string where)
        {
            this.Function = "CFService.GetCFList";
            this.JsonCondition = " where 1=1" + where;
            return this.SearchList();
        }

        /// <summary>序号 (cf11) 对应的客户, 没有时为 null</summary>
        public DataRow GetCustomer(string tid)
        {
            this.Function = "CFService.GetCustomer";
            return FirstRow(new Dictionary<string, string> { { "cf11", tid } });
        }

        /// <summary>编号 (cf00) 对应的客户, 没有时为 null</summary>
        public DataRow GetCustomerBySeeid(string seeid)
        {
            this.Function = "CFService.GetCustomerBySeeid";
            return FirstRow(new Dictionary<string, string> { { "cf00", seeid } });
        }

        DataRow FirstRow(Dictionary<string, string> data)
        {
            this.JsonData = this.ObjectToJson(data);
            DataTable dt = this.SearchList();
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>
        /// 新增客户 (字段 -> 值), 自动生成客户编号; 成功时返回 true
        /// </summary>
        public bool AddCustomer(Dictionary<string, string> values)
        {
            Dictionary<string, string> data = new Dictionary<string, string>(values);
            data["cf00"] = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            data["memberid"] = FunctionParam.Memberid;
            data["username"] = FunctionParam.UserName;
            data["usergroup"] = FunctionParam.userEntity.UserGroup;
            this.Function = "CFService.AddCustomer";
            this.JsonData = this.ObjectToJson(data);
            return this.ExecuteDatabase() > 0;
        }

        /// <summary>
        /// 修改序号为 tid 的客户 (只改给出的字段); 成功时返回 true
        /// </summary>
        public bool UpdateCustomer(string tid, Dictionary<string, string> values)
        {
            Dictionary<string, string> data = new Dictionary<string, string>(values);
            data["cf11"] = tid;
            this.Function = "CFService.UpdateCustomer";
            this.JsonData = this.ObjectToJson(data);
            return this.ExecuteDatabase() > 0;
        }
    }
}
