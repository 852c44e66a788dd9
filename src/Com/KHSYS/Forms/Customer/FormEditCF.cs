using System;
using System.Data;
using System.Windows.Forms;

namespace Com.KHSYS.Forms.Customer
{
    public class FormEditCF : Form
    {
        public string iniTel = "";
    }
}
