/*
 * Reuses the FormEditCF grid for one existing customer. The Load override sets the value column
 * and save button from the static act flag, fills the cells from the row that CFService returns
 * for cf_tid, and SaveValues updates that record instead of adding one. act and cf_tid are both
 * static, so they must be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Com.KHSYS.AppCode.Customer;

namespace Com.KHSYS.Forms.Customer
{
    /// <summary>
    /// 客户详情: 显示 CFService.cf_tid 的客户; act 为 "edit" 时可修改并保存
    /// </summary>
    public class FormShow : FormEditCF
    {
        public static string act = "";

        protected override void FormEditCF_Load(object sender, EventArgs e)
        {
            bool edit = act == "edit";
            this.Text = edit ? "修改客户资料" : "客户详情";
            this.gridFields.Columns["value"].ReadOnly = !edit;
            this.btnSave.Visible = edit;
            DataRow row = new CFService().GetCustomer(CFService.cf_tid);
            if (row == null)
            {
                MessageBox.Show("未找到客户信息", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (DataGridViewRow line in this.gridFields.Rows)
            {
                string field = line.Cells["field"].Value.ToString();
                // Grid fields that the customer row does not contain are left blank instead of
                // causing an indexer error.
                if (row.Table.Columns.Contains(field))
                {
                    line.Cells["value"].Value = row[field].ToString();
                }
            }
        }

        protected override bool SaveValues(Dictionary<string, string> values)
        {
            return new CFService().UpdateCustomer(CFService.cf_tid, values);
        }
    }
}
