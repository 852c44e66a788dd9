using System;
using System.Data;
using System.Text.RegularExpressions;
using ALNOVIK.TService.AppCode.DAO;

namespace Com.KHSYS.AppCode.NewSys
{
    /// <summary>
    /// 存储过程与简单查询
    /// </summary>
    public class NewService : ALNOVIK.TService.AppCode.Rule.BusinessRule
    {
        /// <summary>
        /// 执行存储过程: "exec name 'a','b'" 以 MariaDB 的 "call name('a','b')" 执行
        /// </summary>
        /// <param name="sql">exec 语句</param>
        /// <returns>影响行数</returns>
        public int ProSql(string sql)
        {
            Match m = Regex.Match(sql, @"^\s*exec(?:ute)?\s+(\w+)\s*(.*?)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (m.Success)
            {
                sql = string.Format("call {0}({1})", m.Groups[1].Value, m.Groups[2].Value);
            }
            return ExecuteData.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 查询表中的字段
        /// </summary>
        /// <param name="table">表名</param>
        /// <param name="field">字段</param>
        /// <param name="where">条件</param>
        /// <returns>DataTable</returns>
        public DataTable GetData(string table, string field, string where)
        {
            return ExecuteData.ExecuteTable(string.Format("select {0} from {1} where {2}", field, table, where));
        }
    }
}
