using System;
using System.Data;
using System.Windows.Forms;

namespace Com.KHSYS.Forms.SysParam
{
    public class FormAlarm : Form
    {
    }
}
