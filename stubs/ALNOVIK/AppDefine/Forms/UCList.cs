// Stand-in for the vendor framework's define list (ALNOVIK.AppDefine.Forms.UCList, UCRelaList):
// the rows of FunctionParam.CurrentUseTable in a TableGrid, headed by its column definitions;
// the define_* flags allow viewing the rows, adding, editing, deleting (saved back) and the
// column setup (FormColumn).
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ALNOVIK.AppCommons;
using ALNOVIK.AppDefine.Forms.Column;
using ALNOVIK.TService.AppCode.DAO;

namespace ALNOVIK.AppDefine.Forms
{
    public class UCList : UserControl
    {
        public string current_dbText = "";
        public bool define_viewEnable, define_addEnable, define_editEnable, define_delEnable, define_impoutEnable, define_expInEnable, define_printEnable, define_setupEnable, define_setupListEnable;
        public string define_editCode = "", define_delCode = "";
        TableGrid grid = new TableGrid();
        ToolStrip toolBar = new ToolStrip();
        ToolStripLabel labTitle = new ToolStripLabel();
        ToolStripButton btnAdd = new ToolStripButton("新增");
        ToolStripButton btnSave = new ToolStripButton("保存");
        ToolStripButton btnDelete = new ToolStripButton("删除");
        ToolStripButton btnSetup = new ToolStripButton("列设置");
        /// <summary>创建时的当前表</summary>
        readonly string table;

        public UCList()
        {
            table = FunctionParam.CurrentUseTable;
            btnAdd.Name = "btnAdd";
            btnSave.Name = "btnSave";
            btnDelete.Name = "btnDelete";
            btnSetup.Name = "btnSetup";
            btnAdd.Click += (s, e) => grid.AddRow();
            btnSave.Click += new EventHandler(btnSave_Click);
            btnDelete.Click += new EventHandler(btnDelete_Click);
            btnSetup.Click += new EventHandler(btnSetup_Click);
            toolBar.Items.AddRange(new ToolStripItem[] { labTitle, new ToolStripButton("刷新", null, (s, e) => LoadList()), btnAdd, btnSave, btnDelete, btnSetup });
            grid.CellBeginEdit += new DataGridViewCellCancelEventHandler(grid_CellBeginEdit);
            Controls.Add(grid);
            Controls.Add(toolBar);
            Load += (s, e) => LoadList();
        }

        public TableGrid Grid
        {
            get { return grid; }
        }

        /// <summary>按权限读出当前表: 无查看权限时只有列; 列标题、宽度、显示取列定义</summary>
        public void LoadList()
        {
            labTitle.Text = current_dbText;
            btnAdd.Visible = define_addEnable;
            grid.AllowUserToDeleteRows = define_delEnable;
            btnSave.Visible = define_addEnable || define_editEnable || define_delEnable;
            btnDelete.Visible = define_delEnable;
            btnSetup.Visible = define_setupEnable;
            if (!grid.LoadTable(table, "", null, define_viewEnable))
            {
                return;
            }
            Dictionary<string, object> p = new Dictionary<string, object>();
            p["t"] = table;
            DataTable columns = ExecuteData.ExecuteTable("select field, caption, width, visible from define_column where tablename = @t order by sortno", p);
            if (columns == null)
            {
                return;
            }
            foreach (DataRow row in columns.Rows)
            {
                DataGridViewColumn column = grid.Columns[row["field"].ToString()];
                if (column != null)
                {
                    column.HeaderText = row["caption"].ToString();
                    column.Width = Convert.ToInt32(row["width"]);
                    column.Visible = Convert.ToInt32(row["visible"]) == 1;
                }
            }
        }

        /// <summary>无修改权限时, 已有的行不能编辑 (新增的行可以)</summary>
        private void grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataRowView view = grid.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (!define_editEnable && view != null && view.Row.RowState != DataRowState.Added && view.Row.RowState != DataRowState.Detached)
            {
                e.Cancel = true;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int n = grid.SaveTable();
            MessageBox.Show(string.Format("已保存 {0} 条", n), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            LoadList();
        }

        /// <summary>删除选中的行 (保存时写回)</summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            List<DataRow> rows = new List<DataRow>();
            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                DataRowView view = row.DataBoundItem as DataRowView;
                if (view != null && view.Row.RowState != DataRowState.Detached)
                {
                    rows.Add(view.Row);
                }
            }
            foreach (DataRow row in rows)
            {
                row.Delete();
            }
        }

        private void btnSetup_Click(object sender, EventArgs e)
        {
            FunctionParam.CurrentUseTable = table;
            FormColumn form = new FormColumn();
            if (form.ShowDialog() == DialogResult.OK)
            {
                LoadList();
            }
            form.Dispose();
        }
    }

    /// <summary>关联表的列表: 与 UCList 相同</summary>
    public class UCRelaList : UCList
    {
    }
}
