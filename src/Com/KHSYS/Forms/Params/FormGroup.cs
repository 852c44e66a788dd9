using ALNOVIK.AppDefine.Forms;

namespace Com.KHSYS.Forms.Params
{
    /// <summary>
    /// 组别设置: wj_usergroup 的组别代码与名称 (名称即账户显示的组别)
    /// </summary>
    public class FormGroup : FormTableGrid
    {
        public FormGroup()
            : base("组别设置", "wj_usergroup", "order by tid", null)
        {
        }
    }
}
