using System;
using System.Data;
using System.Windows.Forms;

namespace Com.KHSYS.Forms.SeeCustomer
{
    public class FormReview : Form
    {
        public string customer = "";
        public string snick = "";
        public string seecontent = "";
        public string seedate = "";
        public string mainkey = "";
    }
}
