using System;
using System.Data;
using System.Windows.Forms;

namespace Com.KHSYS.Forms.Notice
{
    public class UCNotice : UserControl
    {
    }
}
