using System;
using System.Data;
using System.Windows.Forms;

namespace Com.App.Patch.Forms.ReportPrint
{
    public class FormPrintTemplete : Form
    {
        public int cur_tabindex = 0;
        public string cur_receipt = "";
    }
}
