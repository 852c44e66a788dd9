using System.Collections.Generic;
using ALNOVIK.AppDefine.Forms;

namespace Com.KHSYS.Forms.Params
{
    /// <summary>
    /// 销售设置: sysparam 中 ptype 为 'sal' 的行
    /// </summary>
    public class FormSal : FormTableGrid
    {
        public FormSal()
            : base("销售设置", "sysparam", "where ptype = @ptype", new Dictionary<string, object> { { "ptype", "sal" } })
        {
        }
    }
}
