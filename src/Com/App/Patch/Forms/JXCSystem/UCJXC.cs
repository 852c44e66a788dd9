using ALNOVIK.AppDefine.Forms;

namespace Com.App.Patch.Forms.JXCSystem
{
    /// <summary>
    /// 进销存列表: 当前表 (FunctionParam.CurrentUseTable) 的行, 只读; current_dbText 为标题
    /// </summary>
    public class UCJXC : UCList
    {
        public UCJXC()
        {
            define_viewEnable = true;
        }
    }
}
