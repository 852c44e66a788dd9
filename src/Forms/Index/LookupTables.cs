using System.Collections.Generic;

namespace RaldeRa.Forms.Index
{
    /// <summary>
    /// 首页共用的查找表
    /// </summary>
    internal static class LookupTables
    {
        /// <summary>通知类型到序号, LoadNoticeText 首次使用时建立</summary>
        internal static Dictionary<string, int> NoticeTypeIndex;
    }
}
