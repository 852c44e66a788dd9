// Stand-in for the vendor framework's column editor (ALNOVIK.AppDefine.Forms.Column.FormColumn):
// the column definitions (define_column) of FunctionParam.CurrentUseTable, edited and saved back;
// closes with OK when saved.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ALNOVIK.AppCommons;

namespace ALNOVIK.AppDefine.Forms.Column
{
    public class FormColumn : Form
    {
        TableGrid grid = new TableGrid();
        Button btnSave = new Button();
        Button btnClose = new Button();

        public FormColumn()
        {
            Text = "列设置";
            Width = 560;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;
            FlowLayoutPanel bar = new FlowLayoutPanel();
            bar.Dock = DockStyle.Bottom;
            bar.Height = 36;
            bar.FlowDirection = FlowDirection.RightToLeft;
            btnClose.Text = "关闭";
            btnClose.Click += (s, e) => Close();
            btnSave.Name = "btnSave";
            btnSave.Text = "保存";
            btnSave.Click += new EventHandler(btnSave_Click);
            bar.Controls.Add(btnClose);
            bar.Controls.Add(btnSave);
            Controls.Add(grid);
            Controls.Add(bar);
            Load += new EventHandler(FormColumn_Load);
        }

        private void FormColumn_Load(object sender, EventArgs e)
        {
            Dictionary<string, object> p = new Dictionary<string, object>();
            p["t"] = FunctionParam.CurrentUseTable;
            if (grid.LoadTable("define_column", "where tablename = @t order by sortno", p, true))
            {
                // 新增的列定义属于当前表
                grid.Data.Columns["tablename"].DefaultValue = FunctionParam.CurrentUseTable;
                grid.Columns["tablename"].Visible = false;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            grid.SaveTable();
            DialogResult = DialogResult.OK;
        }
    }
}
