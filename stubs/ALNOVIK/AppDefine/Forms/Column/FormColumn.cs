// Stand-in for the vendor framework's column editor (ALNOVIK.AppDefine.Forms.Column.FormColumn):
// the column definitions (define_column) of FunctionParam.CurrentUseTable, edited and saved back;
// closes with OK when every row was saved.
using System.Collections.Generic;
using System.Windows.Forms;
using ALNOVIK.AppCommons;

namespace ALNOVIK.AppDefine.Forms.Column
{
    public class FormColumn : FormTableGrid
    {
        public FormColumn()
            : base("列设置", "define_column", "where tablename = @tablename order by sortno",
                new Dictionary<string, object> { { "tablename", FunctionParam.CurrentUseTable } })
        {
        }

        protected override bool Save()
        {
            bool saved = base.Save();
            if (saved)
            {
                DialogResult = DialogResult.OK;
            }
            return saved;
        }
    }
}
