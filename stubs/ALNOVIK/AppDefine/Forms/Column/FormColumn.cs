// Stand-in for the vendor framework's column editor (ALNOVIK.AppDefine.Forms.Column.FormColumn).
using System.Windows.Forms;

namespace ALNOVIK.AppDefine.Forms.Column
{
    public class FormColumn : Form
    {
    }
}
