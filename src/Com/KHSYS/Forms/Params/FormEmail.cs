using System.Collections.Generic;
using ALNOVIK.AppDefine.Forms;

namespace Com.KHSYS.Forms.Params
{
    /// <summary>
    /// 邮件设置: sysparam 中 ptype 为 'email' 的行
    /// </summary>
    public class FormEmail : FormTableGrid
    {
        public FormEmail()
            : base("邮件设置", "sysparam", "where ptype = @ptype", new Dictionary<string, object> { { "ptype", "email" } })
        {
        }
    }
}
