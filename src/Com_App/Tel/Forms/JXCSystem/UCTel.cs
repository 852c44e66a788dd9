/*
 * Call-record grid that reloads through LoadList each time TrecordService.AddInfo_Tel saves a
 * record.
 */
using System;
using Com.KHSYS.AppCode.Common;
using Com_App.Tel.AppCode.JXCSystem;

namespace Com_App.Tel.Forms.JXCSystem
{
    /// <summary>
    /// 通话记录列表; 新保存的通话记录即时刷新进来
    /// </summary>
    public class UCTel : GridList
    {
        public UCTel()
            : base(() => new TrecordService().GetTelList())
        {
            Action refresh = () => LoadList();
            TrecordService.recordSaved += refresh;
            // Removes the same delegate instance, so the static recordSaved stops calling a
            // disposed grid.
            this.Disposed += (s, e) => TrecordService.recordSaved -= refresh;
        }
    }
}
