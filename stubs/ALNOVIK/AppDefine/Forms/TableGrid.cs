// Part of the vendor framework's stand-in (ALNOVIK.AppDefine.Forms): a grid of one table's rows
// that writes its additions, changes and deletions back, keyed by the table's first column.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ALNOVIK.TService.AppCode.DAO;

namespace ALNOVIK.AppDefine.Forms
{
    public class TableGrid : DataGridView
    {
        string table = "";
        public DataTable Data { get; private set; }

        public TableGrid()
        {
            Dock = DockStyle.Fill;
            // Mono's new-row line throws on the first row the user adds: rows come from AddRow
            AllowUserToAddRows = false;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            BackgroundColor = System.Drawing.Color.White;
        }

        static string Quote(string name)
        {
            return "`" + name.Replace("`", "``") + "`";
        }

        /// <summary>
        /// Shows the rows of table under where (with its @parameters); false when the table
        /// cannot be read. With showRows false the grid holds the columns only.
        /// </summary>
        public bool LoadTable(string tableName, string where, IDictionary<string, object> parameters, bool showRows)
        {
            table = tableName;
            DataTable dt = ExecuteData.ExecuteTable("select * from " + Quote(table) + " " + where + (showRows ? "" : " limit 0"), parameters);
            if (dt == null)
            {
                DataSource = null;
                Data = null;
                return false;
            }
            dt.AcceptChanges();
            // The table's own rules (auto-increment key, NOT NULL with defaults) stay with the
            // database: a new row may leave any cell empty
            dt.PrimaryKey = null;
            dt.Constraints.Clear();
            foreach (DataColumn column in dt.Columns)
            {
                column.AllowDBNull = true;
                column.AutoIncrement = false;
                column.ReadOnly = false;
            }
            Data = dt;
            // Mono sizes the columns while binding them one by one, which fails with the new row
            // shown: bind unsized, then size
            DataGridViewAutoSizeColumnsMode mode = AutoSizeColumnsMode;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            DataSource = dt;
            AutoSizeColumnsMode = mode;
            if (Columns.Count > 0)
            {
                Columns[0].ReadOnly = true;
            }
            return true;
        }

        /// <summary>Adds an empty row to the bound table, to be written by SaveTable.</summary>
        public void AddRow()
        {
            if (Data != null)
            {
                Data.Rows.Add(Data.NewRow());
            }
        }

        /// <summary>Writes the grid's changes back (added rows left empty are dropped); the number of rows written.</summary>
        public int SaveTable()
        {
            if (Data == null)
            {
                return 0;
            }
            EndEdit();
            foreach (DataRow row in Data.Select("", "", DataViewRowState.Added))
            {
                if (IsEmpty(row))
                {
                    Data.Rows.Remove(row);
                }
            }
            string key = Data.Columns[0].ColumnName;
            int written = 0;
            foreach (DataRow row in Data.Rows)
            {
                Dictionary<string, object> p = new Dictionary<string, object>();
                List<string> names = new List<string>();
                if (row.RowState == DataRowState.Deleted)
                {
                    p["k"] = row[key, DataRowVersion.Original];
                    written += ExecuteData.ExecuteNonQuery("delete from " + Quote(table) + " where " + Quote(key) + " = @k", p);
                    continue;
                }
                if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified)
                {
                    continue;
                }
                for (int i = 1; i < Data.Columns.Count; i++)
                {
                    if (row.RowState == DataRowState.Added && row.IsNull(i))
                    {
                        continue;
                    }
                    names.Add(Data.Columns[i].ColumnName);
                    p["p" + (names.Count - 1)] = row[i];
                }
                if (row.RowState == DataRowState.Added)
                {
                    List<string> values = new List<string>();
                    for (int i = 0; i < names.Count; i++)
                    {
                        values.Add("@p" + i);
                    }
                    written += ExecuteData.ExecuteNonQuery("insert into " + Quote(table) + " (" + string.Join(", ", names.ConvertAll(Quote)) + ") values (" + string.Join(", ", values) + ")", p);
                }
                else
                {
                    List<string> sets = new List<string>();
                    for (int i = 0; i < names.Count; i++)
                    {
                        sets.Add(Quote(names[i]) + " = @p" + i);
                    }
                    p["k"] = row[key, DataRowVersion.Original];
                    written += ExecuteData.ExecuteNonQuery("update " + Quote(table) + " set " + string.Join(", ", sets) + " where " + Quote(key) + " = @k", p);
                }
            }
            return written;
        }

        /// <summary>A row whose cells are all empty or their columns' defaults.</summary>
        static bool IsEmpty(DataRow row)
        {
            foreach (DataColumn column in row.Table.Columns)
            {
                if (!row.IsNull(column) && row[column].ToString() != "" && !row[column].Equals(column.DefaultValue))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
