using System.Collections.Generic;
using ALNOVIK.AppDefine.Forms;

namespace Com.KHSYS.Forms.Params
{
    /// <summary>
    /// 客户设置: sysparam 中 ptype 为 'customer' 的行
    /// </summary>
    public class FormCustomer : FormTableGrid
    {
        public FormCustomer()
            : base("客户设置", "sysparam", "where ptype = @ptype", new Dictionary<string, object> { { "ptype", "customer" } })
        {
        }
    }
}
