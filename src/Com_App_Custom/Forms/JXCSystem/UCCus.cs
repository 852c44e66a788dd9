namespace Com_App_Custom.Forms.JXCSystem
{
    /// <summary>
    /// 自定义模块列表: 与 UCJXC 相同, 显示当前表
    /// </summary>
    public class UCCus : Com.App.Patch.Forms.JXCSystem.UCJXC
    {
    }
}
