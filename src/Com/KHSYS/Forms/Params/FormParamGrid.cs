using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ALNOVIK.AppDefine.Forms;

namespace Com.KHSYS.Forms.Params
{
    /// <summary>
    /// 设置表格: 一张表中条件内的行, 可增删改, 保存写回; 各设置窗体以自己的表和条件继承它
    /// </summary>
    public class FormParamGrid : Form
    {
        internal TableGrid grid = new TableGrid();
        internal Button btnSave = new Button();
        internal Button btnClose = new Button();
        readonly string table;
        readonly string where;
        readonly Dictionary<string, object> parameters;

        /// <param name="title">窗体标题</param>
        /// <param name="table">表名</param>
        /// <param name="where">条件 (带@参数)</param>
        /// <param name="parameters">条件的参数; 新增行的同名列取其值</param>
        public FormParamGrid(string title, string table, string where, Dictionary<string, object> parameters)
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
            btnSave.Text = "保存";
            btnSave.Click += new EventHandler(btnSave_Click);
            bar.Controls.Add(btnClose);
            bar.Controls.Add(btnSave);
            Controls.Add(grid);
            Controls.Add(bar);
            Load += (s, e) => LoadRows();
        }

        /// <summary>读出表中的行; 条件列隐藏, 新增行取条件的值</summary>
        void LoadRows()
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

        private void btnSave_Click(object sender, EventArgs e)
        {
            int n = grid.SaveTable();
            MessageBox.Show(string.Format("已保存 {0} 条", n), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            LoadRows();
        }
    }
}
