using System;
using System.Data;
using System.Windows.Forms;

namespace Com.KHSYS.AppCode.Common
{
    public static class WinControl
    {
        public static void SetDataGridViewStyle(DataGridView grid) { }
        public static void SetDataGridViewColumnSortMode(DataGridView grid) { }
        public static void SetDataGridViewPostPaint(DataGridView grid, DataGridViewRowPostPaintEventArgs e) { }
        public static void AddTextBoxColumn(string name, DataGridView grid, string dataProperty, string header, int width, bool visible) { }
        public static void AddTextBoxColumn(string name, DataGridView grid, string dataProperty, string header, int width, bool visible, DataGridViewAutoSizeColumnMode autoSizeMode) { }
        public static void AddImageColumn(string name, DataGridView grid, string dataProperty, string header, System.Drawing.Image image, int width, bool visible) { }
    }
}
