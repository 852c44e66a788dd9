// Stand-in for the vendor framework's business-rule base (ALNOVIK.TService.AppCode.Rule): a
// service names a script (Function), a condition (JsonCondition) and its data (JsonData); the
// script's {condition} takes the condition and the data's keys become its @parameters.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using ALNOVIK.AppCommons;
using ALNOVIK.TService.AppCode.Common;
using ALNOVIK.TService.AppCode.DAO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ALNOVIK.TService.AppCode.Rule
{
    public class BusinessRule
    {
        public static int PAGESIZE = 20;

        public string Function { get; set; } = "";
        public string JsonCondition { get; set; } = "";
        public string JsonData { get; set; } = "";

        public DataTable SearchList()
        {
            string sql = BuildSql();
            return sql == null ? null : ExecuteData.ExecuteTable(sql, DataParameters());
        }

        public int ExecuteDatabase()
        {
            string sql = BuildSql();
            return sql == null ? 0 : ExecuteData.ExecuteNonQuery(sql, DataParameters());
        }

        public string ObjectToJson(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        /// <summary>The first value of field in table under the where clause, or "".</summary>
        public string GetInfo(string field, string table, string where)
        {
            DataTable dt = ExecuteData.ExecuteTable(string.Format("select {0} from {1} {2} limit 1", field, table, where));
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        string BuildSql()
        {
            string script;
            if (!SQLScript.Scripts.TryGetValue(Function ?? "", out script))
            {
                CFileLog.WriteLog("no SQL script named " + Function);
                return null;
            }
            return script.Replace("{condition}", Condition());
        }

        /// <summary>
        /// A raw clause stays as it is; {ConditionSqlParams:[{Condition:"..."}]} gives its
        /// conditions after "where 1=1".
        /// </summary>
        string Condition()
        {
            string text = (JsonCondition ?? "").Trim();
            if (!text.StartsWith("{"))
            {
                return JsonCondition ?? "";
            }
            StringBuilder sb = new StringBuilder("where 1=1");
            foreach (Match m in Regex.Matches(text, "Condition:\\s*\"(.*?)\"\\s*\\}", RegexOptions.Singleline))
            {
                sb.Append(m.Groups[1].Value);
            }
            return sb.ToString();
        }

        Dictionary<string, object> DataParameters()
        {
            Dictionary<string, object> result = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            string text = (JsonData ?? "").Trim();
            if (text.Length == 0)
            {
                return result;
            }
            JObject data = JObject.Parse(text);
            List<JObject> items = new List<JObject>();
            JArray rows = data["PatameterData"] as JArray;
            if (rows != null)
            {
                foreach (JToken row in rows)
                {
                    items.Add((JObject)row);
                }
            }
            else
            {
                items.Add(data);
            }
            foreach (JObject item in items)
            {
                foreach (JProperty p in item.Properties())
                {
                    result[p.Name] = p.Value.Type == JTokenType.Null ? null : p.Value.ToString();
                }
            }
            return result;
        }
    }
}
