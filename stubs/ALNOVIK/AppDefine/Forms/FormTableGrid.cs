// Part of the vendor framework's stand-in (ALNOVIK.AppDefine.Forms): a dialog over a TableGrid of
// one table's rows under a condition, with Save and Close. The condition's @parameters are also
// the values of new rows' columns of the same names, which stay hidden.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ALNOVIK.AppDefine.Forms
{
    public class FormTableGrid : Form
    {
        public TableGrid grid = new TableGrid();
        public Button btnSave = new Button();
        public Button btnAdd = new Button();
        public Button btnClose = new Button();
        readonly string table;
        readonly string where;
        readonly Dictionary<string, object> parameters;

        /// <param name="title">the dialog's title</param>
        /// <param name="table">the table</param>
        /// <param name="where">the condition (with @parameters)</param>
        /// <param name="parameters">the condition's parameters; new rows take them as column values</param>
        public FormTableGrid(string title, string table, string where, Dictionary<string, object> parameters)
        {
            this.table = table;
            this.where = where;
            this.parameters = parameters ?? new Dictionary<string, object>();
            Text = title;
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
            btnSave.Click += (s, e) => Save();
            btnAdd.Text = "新增";
            btnAdd.Click += (s, e) => grid.AddRow();
            bar.Controls.Add(btnClose);
            bar.Controls.Add(btnSave);
            bar.Controls.Add(btnAdd);
            Controls.Add(grid);
            Controls.Add(bar);
            Load += (s, e) => LoadRows();
        }

        /// <summary>Reads the rows; the condition's columns are hidden and new rows take its values.</summary>
        protected void LoadRows()
        {
            if (!grid.LoadTable(table, where, parameters, true))
            {
                MessageBox.Show("读取设置错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            foreach (KeyValuePair<string, object> p in parameters)
            {
                if (grid.Data.Columns.Contains(p.Key))
                {
                    grid.Data.Columns[p.Key].DefaultValue = p.Value;
                    if (grid.Columns.Contains(p.Key))
                    {
                        grid.Columns[p.Key].Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the changes back, says how many rows, and reads the rows again; false when the
        /// database refused a row.
        /// </summary>
        protected virtual bool Save()
        {
            int n = grid.SaveTable();
            System.Data.DataTable changes = grid.Data == null ? null : grid.Data.GetChanges();
            MessageBox.Show(string.Format("已保存 {0} 条", n), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            LoadRows();
            return changes == null || changes.Rows.Count == n;
        }
    }
}
