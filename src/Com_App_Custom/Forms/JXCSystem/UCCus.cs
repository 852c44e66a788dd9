using System;
using System.Data;
using System.Windows.Forms;

namespace Com_App_Custom.Forms.JXCSystem
{
    public class UCCus : UserControl
    {
        public string current_dbText = "";
    }
}
