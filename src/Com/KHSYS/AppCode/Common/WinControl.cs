using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Com.KHSYS.AppCode.Common
{
    /// <summary>
    /// 列表 (DataGridView) 的统一样式与列
    /// </summary>
    public static class WinControl
    {
        /// <summary>只读, 整行选择, 隔行变色, 行头留出行号的宽度</summary>
        public static void SetDataGridViewStyle(DataGridView grid)
        {
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            grid.RowHeadersWidth = 40;
        }

        /// <summary>各列不按表头点击排序</summary>
        public static void SetDataGridViewColumnSortMode(DataGridView grid)
        {
            foreach (DataGridViewColumn column in grid.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>在行头画行号 (行的 RowPostPaint 里调用)</summary>
        public static void SetDataGridViewPostPaint(DataGridView grid, DataGridViewRowPostPaintEventArgs e)
        {
            Rectangle bounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, grid.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), grid.RowHeadersDefaultCellStyle.Font ?? grid.Font,
                bounds, grid.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        /// <summary>加一个文本列, 填满余下的宽度</summary>
        public static void AddTextBoxColumn(string name, DataGridView grid, string dataProperty, string header, int width, bool visible)
        {
            AddTextBoxColumn(name, grid, dataProperty, header, width, visible, DataGridViewAutoSizeColumnMode.Fill);
        }

        /// <summary>加一个文本列; width 为 0 时用默认宽度</summary>
        public static void AddTextBoxColumn(string name, DataGridView grid, string dataProperty, string header, int width, bool visible, DataGridViewAutoSizeColumnMode autoSizeMode)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = name;
            column.DataPropertyName = dataProperty;
            column.HeaderText = header;
            column.AutoSizeMode = autoSizeMode;
            if (width > 0)
            {
                column.Width = width;
            }
            column.Visible = visible;
            grid.Columns.Add(column);
        }

        /// <summary>加一个图片列 (dataProperty 为空时每行显示 image)</summary>
        public static void AddImageColumn(string name, DataGridView grid, string dataProperty, string header, Image image, int width, bool visible)
        {
            DataGridViewImageColumn column = new DataGridViewImageColumn();
            column.Name = name;
            column.DataPropertyName = dataProperty;
            column.HeaderText = header;
            column.Image = image;
            column.DefaultCellStyle.NullValue = image;
            if (width > 0)
            {
                column.Width = width;
            }
            column.Visible = visible;
            grid.Columns.Add(column);
        }
    }
}
