using System;
using System.Data;
using System.Windows.Forms;

namespace Com.APP.WorkPlan.Forms.NewSys
{
    public class UCWorkReport : UserControl
    {
    }
}
