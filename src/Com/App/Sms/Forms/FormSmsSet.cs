using System.Collections.Generic;
using ALNOVIK.AppDefine.Forms;

namespace Com.App.Sms.Forms
{
    /// <summary>
    /// 短信设置: sysparam 中 ptype 为 'sms' 的行(gateway 网关地址, account 账号, birthday 生日短信内容)
    /// </summary>
    public class FormSmsSet : FormTableGrid
    {
        public FormSmsSet()
            : base("短信设置", "sysparam", "where ptype = @ptype", new Dictionary<string, object> { { "ptype", "sms" } })
        {
        }
    }
}
