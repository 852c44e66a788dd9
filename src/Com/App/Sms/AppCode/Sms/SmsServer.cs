using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using ALNOVIK.TService.AppCode.Common;

namespace Com.App.Sms.AppCode.Sms
{
    /// <summary>
    /// 短信服务: 后台线程把队列(sms_send)中待发的短信交给短信网关, 每天生成自动短信(客户生日)
    /// </summary>
    public class SmsServer : ALNOVIK.TService.AppCode.Rule.BusinessRule
    {
        /// <summary>两次发送之间的间隔(毫秒)</summary>
        const int SendInterval = 30000;
        /// <summary>同一时间只有一次发送在走, 一条短信不会发两次</summary>
        static readonly object sendLock = new object();

        /// <summary>
        /// 启动发送线程(后台线程, 程序退出即结束); 线程用自己的服务对象
        /// </summary>
        public void ThreadSmsSend()
        {
            Thread thread = new Thread(new SmsServer().SendLoop);
            thread.IsBackground = true;
            thread.Name = "SmsSend";
            thread.Start();
        }

        void SendLoop()
        {
            while (true)
            {
                try
                {
                    SendWaiting();
                }
                catch (Exception ex)
                {
                    CFileLog.WriteLog("短信发送错误: " + ex.Message);
                }
                Thread.Sleep(SendInterval);
            }
        }

        /// <summary>
        /// 发送一遍: 待发短信逐条交给网关, 网关接受的标为已发; 返回已发条数
        /// </summary>
        int SendWaiting()
        {
            lock (sendLock)
            {
                Dictionary<string, string> set = GetSmsSet();
                Function = "SmsServer.GetWaitList";
                JsonCondition = "";
                JsonData = "";
                DataTable dt = SearchList();
                if (dt == null)
                {
                    return 0;
                }
                int sent = 0;
                foreach (DataRow row in dt.Rows)
                {
                    if (!SmsGateway.SmsClient.Send(set["gateway"], set["account"], row["mobile"].ToString(), row["content"].ToString()))
                    {
                        continue;
                    }
                    Function = "SmsServer.UpdateSent";
                    JsonData = ObjectToJson(new { tid = row["tid"].ToString() });
                    sent += ExecuteDatabase();
                }
                return sent;
            }
        }

        /// <summary>短信设置(sysparam 中 ptype 为 'sms' 的行): gateway, account, birthday</summary>
        Dictionary<string, string> GetSmsSet()
        {
            Dictionary<string, string> set = new Dictionary<string, string>();
            set["gateway"] = set["account"] = set["birthday"] = "";
            Function = "SmsServer.GetSmsSet";
            JsonCondition = "";
            JsonData = "";
            DataTable dt = SearchList();
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    set[row["pname"].ToString()] = row["pvalue"].ToString();
                }
            }
            return set;
        }

        /// <summary>
        /// 生成今天的自动短信: 今天过生日且有电话的客户各一条生日短信(内容取短信设置);
        /// 今天已生成的不再生成, 没有生日短信内容时不生成
        /// </summary>
        public void CreteZdSendsms()
        {
            string content = GetSmsSet()["birthday"];
            if (content.Trim().Length == 0)
            {
                return;
            }
            Function = "SmsServer.CreteZdSendsms";
            JsonCondition = "";
            JsonData = ObjectToJson(new { content = content });
            ExecuteDatabase();
        }

        /// <summary>短信列表(新的在前)</summary>
        public DataTable GetSmsList()
        {
            Function = "SmsServer.GetSmsList";
            JsonCondition = "";
            JsonData = "";
            return SearchList();
        }
    }
}
