using System;
using System.Data;
using System.Windows.Forms;

namespace Com_App.Tel.Forms.JXCSystem
{
    public class FormXG : Form
    {
        public string isYX = "";
        public string thResult = "";
    }
}
