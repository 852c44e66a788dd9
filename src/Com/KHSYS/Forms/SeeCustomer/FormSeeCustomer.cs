using System;
using System.Data;
using System.Windows.Forms;

namespace Com.KHSYS.Forms.SeeCustomer
{
    public class FormSeeCustomer : Form
    {
    }
}
