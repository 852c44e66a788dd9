using System;
using System.Data;
using System.Windows.Forms;

namespace Com.KHSYS.Forms.Customer
{
    public class FormShow : Form
    {
        public static string act = "";
    }
}
