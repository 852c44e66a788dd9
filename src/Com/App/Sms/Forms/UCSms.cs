using System;
using System.Data;
using System.Windows.Forms;

namespace Com.App.Sms.Forms
{
    public class UCSms : UserControl
    {
    }
}
