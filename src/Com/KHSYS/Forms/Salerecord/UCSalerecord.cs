using System;
using System.Data;
using System.Windows.Forms;

namespace Com.KHSYS.Forms.Salerecord
{
    public class UCSalerecord : UserControl
    {
    }
}
