using System;
using System.Data;
using ALNOVIK.AppCommons;

namespace Com_App.Tel.AppCode.JXCSystem
{
    /// <summary>
    /// 通话记录 (tel_record) 与来电客户的查询
    /// </summary>
    public class TrecordService : ALNOVIK.TService.AppCode.Rule.BusinessRule
    {
        /// <summary>
        /// 通话记录保存后调用: 打开着的通话记录列表 (UCTel) 挂在这里, 以便新记录即时显示
        /// </summary>
        public static Action recordSaved;

        /// <summary>
        /// 初始化通话模块的委托: 主窗体启动时调用, 清掉上次留下的列表, 使保存通知从空开始
        /// </summary>
        public void IniDelegete()
        {
            recordSaved = delegate { };
        }

        /// <summary>
        /// 电话 (cf02) 为该号码的客户
        /// </summary>
        public DataTable GetCFDataByPhone(string number)
        {
            this.Function = "TrecordService.GetCFDataByPhone";
            this.JsonData = ObjectToJson(new { phone = number });
            return this.SearchList();
        }

        /// <summary>
        /// 保存一条通话记录
        /// </summary>
        public bool AddInfo_Tel(NewEntity entity)
        {
            this.Function = "TrecordService.AddInfo_Tel";
            this.JsonData = ObjectToJson(entity);
            bool saved = this.ExecuteDatabase() > 0;
            if (saved && recordSaved != null)
            {
                recordSaved();
            }
            return saved;
        }

        /// <summary>
        /// 本会员的通话记录, 新的在前
        /// </summary>
        public DataTable GetTelList()
        {
            this.Function = "TrecordService.GetTelList";
            this.JsonData = ObjectToJson(new { memberid = FunctionParam.Memberid });
            return this.SearchList();
        }
    }
}
