using ALNOVIK.TService.AppCode.Rule;
using Com.KHSYS.AppCode.Common;

namespace Com.App.Patch.Forms.JXCSystem
{
    /// <summary>
    /// 出入库列表: 类别为 type 的出入库记录 (type 在创建前设置)
    /// </summary>
    public class UCStore : GridList
    {
        public static string type = "";

        public UCStore()
            : base(StoreList(type))
        {
        }

        static System.Func<System.Data.DataTable> StoreList(string stype)
        {
            return () =>
            {
                BusinessRule rule = new BusinessRule();
                rule.Function = "UCStore.GetList";
                rule.JsonData = rule.ObjectToJson(new { stype = stype });
                return rule.SearchList();
            };
        }
    }
}
