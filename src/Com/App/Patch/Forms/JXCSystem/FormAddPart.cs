using System;
using System.Data;
using System.Windows.Forms;

namespace Com.App.Patch.Forms.JXCSystem
{
    public class FormAddPart : Form
    {
        public string act = "";
    }
}
