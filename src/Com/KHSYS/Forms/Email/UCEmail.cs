using System;
using System.Data;
using System.Windows.Forms;

namespace Com.KHSYS.Forms.Email
{
    public class UCEmail : UserControl
    {
    }
}
