using System;
using System.Data;
using System.Windows.Forms;

namespace Com.KHSYS.AppCode.Notice
{
    public class NoticeService : ALNOVIK.TService.AppCode.Rule.BusinessRule
    {
        public DataTable GetNoticeList(string where) { return null; }
        public DataTable GetNotice_TodaySee(string where, string user, string param, string x) { return null; }
        public bool UpdateNoticeStat(string stat, string where) { return false; }
        public bool deleteNotice(string x) { return false; }
    }
}
