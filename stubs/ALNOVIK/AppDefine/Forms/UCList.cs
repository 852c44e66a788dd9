// Stand-in for the vendor framework's define list (ALNOVIK.AppDefine.Forms.UCList).
using System.Windows.Forms;

namespace ALNOVIK.AppDefine.Forms
{
    public class UCList : UserControl
    {
        public string current_dbText = "";
        public bool define_viewEnable, define_addEnable, define_editEnable, define_delEnable, define_impoutEnable, define_expInEnable, define_printEnable, define_setupEnable, define_setupListEnable;
        public string define_editCode = "", define_delCode = "";
    }

    public class UCRelaList : UCList
    {
    }
}
