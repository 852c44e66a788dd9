using System.Collections.Generic;
using ALNOVIK.AppDefine.Forms;

namespace Com.KHSYS.Forms.Params
{
    /// <summary>
    /// 基本设置: sysparam 中 ptype 为 'base' 的行
    /// </summary>
    public class FormBase : FormTableGrid
    {
        public FormBase()
            : base("基本设置", "sysparam", "where ptype = @ptype", new Dictionary<string, object> { { "ptype", "base" } })
        {
        }
    }
}
