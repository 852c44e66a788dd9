using System;
using System.Data;
using System.Windows.Forms;

namespace Com.KHSYS.Forms.Notice
{
    public class FormNotice : Form
    {
        public string stype = "";
        public string smainkey = "";
        public string act = "";
    }
}
