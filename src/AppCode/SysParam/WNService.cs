using System;
using System.Data;
using System.Windows.Forms;

namespace RaldeRa.AppCode.SysParam
{
    public class WNService
    {
        public void Bind_WNGroup(ToolStrip toolStrip, int type, EventHandler groupClick, EventHandler telClick) { }
    }
}
