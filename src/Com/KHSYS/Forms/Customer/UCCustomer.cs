/*
 * Customer list built on GridList, whose loader delegate calls CFService.GetCFList. A double-click
 * on a data row passes that row's cf00 value to DefineService.showCustEdit.
 */
using ALNOVIK.AppDefine.AppCode;
using Com.KHSYS.AppCode.Common;
using Com.KHSYS.AppCode.Customer;

namespace Com.KHSYS.Forms.Customer
{
    /// <summary>
    /// 客户列表 (groupCodes: 所在分组的模块代码); 双击一行打开该客户编辑
    /// </summary>
    public class UCCustomer : GridList
    {
        public UCCustomer(string groupCodes)
            : base(() => new CFService().GetCFList("", ""))
        {
            grid.CellDoubleClick += (s, e) =>
            {
                // A header click gives RowIndex -1, which this check skips.
                if (e.RowIndex >= 0)
                {
                    DefineService.showCustEdit(grid.Rows[e.RowIndex].Cells["cf00"].Value.ToString());
                }
            };
        }
    }
}
