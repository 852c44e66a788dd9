using System;
using System.Data;
using System.Windows.Forms;

namespace Com.KHSYS.Forms.Static
{
    public class UCStatKH : UserControl
    {
    }
}
