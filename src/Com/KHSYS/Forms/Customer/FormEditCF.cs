/*
 * Builds a grid with three columns (field code, caption and value) from the column definitions in
 * CFService.dtColumn, leaving out cf00 and cf11. On save it turns the grid into a field-to-value
 * dictionary and passes it to SaveValues. The Load handler and SaveValues are virtual, so a
 * subclass can reuse the same grid to view or update an existing record. iniTel is read in the
 * Load handler, so a caller must set it after construction and before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Com.KHSYS.AppCode.Customer;

namespace Com.KHSYS.Forms.Customer
{
    /// <summary>
    /// 新增客户: 按客户表的列定义逐项填写, 电话预先填为 iniTel
    /// </summary>
    public class FormEditCF : Form
    {
        /// <summary>
        /// Placed into field cf02 when the form loads; empty by default.
        /// </summary>
        public string iniTel = "";

        internal DataGridView gridFields = new DataGridView();
        internal Button btnSave = new Button();

        public FormEditCF()
        {
            this.Text = "客户资料";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new System.Drawing.Size(420, 460);
            this.gridFields.Dock = DockStyle.Fill;
            this.gridFields.AllowUserToAddRows = false;
            this.gridFields.AllowUserToDeleteRows = false;
            this.gridFields.RowHeadersVisible = false;
            this.gridFields.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridFields.Columns.Add("field", "字段");
            this.gridFields.Columns.Add("caption", "项目");
            this.gridFields.Columns.Add("value", "内容");
            // The hidden column holds the column code that SetValue and GetValues use as the key.
            this.gridFields.Columns["field"].Visible = false;
            this.gridFields.Columns["caption"].ReadOnly = true;
            this.btnSave.Text = "保存";
            this.btnSave.Dock = DockStyle.Bottom;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.Controls.Add(this.gridFields);
            this.Controls.Add(this.btnSave);

            CFService service = new CFService();
            // GetAllFields is expected to fill the static CFService.dtColumn. If it stays null the
            // grid has no rows, and saving passes an empty dictionary.
            service.GetAllFields();
            if (CFService.dtColumn != null)
            {
                foreach (DataRow row in CFService.dtColumn.Rows)
                {
                    string field = row["field"].ToString();
                    // 编号与序号由系统生成, 不可填写
                    if (field != "cf00" && field != "cf11")
                    {
                        this.gridFields.Rows.Add(field, row["caption"].ToString(), "");
                    }
                }
            }
            this.Load += new EventHandler(this.FormEditCF_Load);
        }

        /// <summary>填入各项的初始内容</summary>
        protected virtual void FormEditCF_Load(object sender, EventArgs e)
        {
            SetValue("cf02", this.iniTel);
        }

        protected void SetValue(string field, string value)
        {
            foreach (DataGridViewRow row in this.gridFields.Rows)
            {
                // Every row whose code matches gets the value; an unknown code changes nothing.
                if (row.Cells["field"].Value.ToString() == field)
                {
                    row.Cells["value"].Value = value;
                }
            }
        }

        /// <summary>各项的内容 (字段 -> 值)</summary>
        protected Dictionary<string, string> GetValues()
        {
            // Commits a cell that is still being edited, so its typed text is included.
            this.gridFields.EndEdit();
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (DataGridViewRow row in this.gridFields.Rows)
            {
                // Convert.ToString turns a null cell into an empty string before Trim. If a field
                // code repeats, the last row's value wins.
                values[row.Cells["field"].Value.ToString()] = Convert.ToString(row.Cells["value"].Value).Trim();
            }
            return values;
        }

        /// <summary>写入数据库, 成功时返回 true</summary>
        protected virtual bool SaveValues(Dictionary<string, string> values)
        {
            return new CFService().AddCustomer(values);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> values = GetValues();
            string name;
            // The name check runs only when a cf01 row exists; if cf01 is not among the columns,
            // saving goes ahead.
            if (values.TryGetValue("cf01", out name) && name.Length == 0)
            {
                MessageBox.Show("请输入客户名称", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (SaveValues(values))
            {
                // For a modal form, setting DialogResult closes it and reports OK. On failure the
                // form stays open with the input kept.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("客户资料保存失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
