using System;
using System.Data;
using System.Windows.Forms;

namespace Com.KHSYS.AppCode.Common
{
    /// <summary>
    /// 模块列表: 一个由查询填充的表格, 带刷新按钮; 各模块以自己的查询继承它
    /// </summary>
    public class GridList : UserControl
    {
        protected DataGridView grid = new DataGridView();
        protected ToolStrip toolBar = new ToolStrip();
        readonly Func<DataTable> query;

        public GridList(Func<DataTable> query)
        {
            this.query = query;
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.RowPostPaint += (s, e) => WinControl.SetDataGridViewPostPaint(grid, e);
            WinControl.SetDataGridViewStyle(grid);
            toolBar.Items.Add("刷新", null, (s, e) => LoadList());
            Controls.Add(grid);
            Controls.Add(toolBar);
            Load += (s, e) => LoadList();
        }

        /// <summary>重新查询并显示</summary>
        public void LoadList()
        {
            grid.DataSource = query();
            WinControl.SetDataGridViewColumnSortMode(grid);
        }

        public DataGridView Grid
        {
            get { return grid; }
        }
    }
}
