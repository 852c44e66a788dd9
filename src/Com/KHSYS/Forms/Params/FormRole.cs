using System;
using System.Data;
using System.Windows.Forms;

namespace Com.KHSYS.Forms.Params
{
    public class FormRole : Form
    {
    }
}
