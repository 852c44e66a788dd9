using System;
using System.Data;
using System.Windows.Forms;

namespace Com.App.Patch.Forms.JXCSystem
{
    public class UCStore : UserControl
    {
        public static string type = "";
    }
}
