using ALNOVIK.AppDefine.Forms;

namespace Com.KHSYS.Forms.Params
{
    /// <summary>
    /// 角色设置: wj_userrole 的角色代码与名称 (名称即账户显示的角色)
    /// </summary>
    public class FormRole : FormTableGrid
    {
        public FormRole()
            : base("角色设置", "wj_userrole", "order by tid", null)
        {
        }
    }
}
