/*
 * Notice list on GridList, loaded by NoticeService.GetNoticeList with an empty argument. A
 * double-click passes the row's ntype and mainkey to FunctionParam.noticeshow in edit mode.
 */
using System.Windows.Forms;
using ALNOVIK.AppCommons;
using Com.KHSYS.AppCode.Common;
using Com.KHSYS.AppCode.Notice;

namespace Com.KHSYS.Forms.Notice
{
    /// <summary>
    /// 通知列表; 双击一行打开同类型、同关联编号的通知 (可修改)
    /// </summary>
    public class UCNotice : GridList
    {
        public UCNotice()
            : base(() => new NoticeService().GetNoticeList(""))
        {
            grid.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex >= 0)
                {
                    DataGridViewCellCollection cells = grid.Rows[e.RowIndex].Cells;
                    // Both cells are read with Value.ToString, so the list must have ntype and
                    // mainkey columns with non-null values.
                    FunctionParam.noticeshow(cells["ntype"].Value.ToString(), cells["mainkey"].Value.ToString(), "edit");
                }
            };
        }
    }
}
