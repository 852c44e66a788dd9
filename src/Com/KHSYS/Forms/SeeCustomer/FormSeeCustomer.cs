/*
 * Records one visit for the customer identified by the static CFService.cf_seeid, which must be
 * set before the form opens. Load looks the customer up and labels the form with its cf01 value,
 * or with the id itself when no row comes back. Saving requires non-empty trimmed content and
 * fetches the row again. It then passes the id, cf11 (or CFService.cf_tid without a row), the cf01
 * name (or ""), the content and an optional next date to SeeService.AddSee. A true result sets
 * DialogResult to OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Com.KHSYS.AppCode.Customer;
using Com.KHSYS.AppCode.SeeCustomer;

namespace Com.KHSYS.Forms.SeeCustomer
{
    /// <summary>
    /// 客户回访: 记录对客户 CFService.cf_seeid 的一次回访, 保存后返回 OK
    /// </summary>
    public class FormSeeCustomer : Form
    {
        internal Label lblCustomer = new Label();
        internal TextBox txtContent = new TextBox();
        internal DateTimePicker dtpNext = new DateTimePicker();
        internal Button btnSave = new Button();

        public FormSeeCustomer()
        {
            this.Text = "客户回访";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new System.Drawing.Size(400, 300);
            this.lblCustomer.Dock = DockStyle.Top;
            this.txtContent.Multiline = true;
            this.txtContent.Dock = DockStyle.Fill;
            // 勾选时记下下次回访日期, 到那天生成回访提醒
            this.dtpNext.ShowCheckBox = true;
            this.dtpNext.Checked = false;
            this.dtpNext.Format = DateTimePickerFormat.Short;
            this.dtpNext.Dock = DockStyle.Bottom;
            this.btnSave.Text = "保存";
            this.btnSave.Dock = DockStyle.Bottom;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // Added in reverse of docking order: btnSave, added last, takes the very bottom,
            // dtpNext sits just above it, lblCustomer takes the top, and txtContent fills the
            // rest.
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.lblCustomer);
            this.Controls.Add(this.dtpNext);
            this.Controls.Add(this.btnSave);
            this.Load += new EventHandler(this.FormSeeCustomer_Load);
        }

        private void FormSeeCustomer_Load(object sender, EventArgs e)
        {
            DataRow row = new CFService().GetCustomerBySeeid(CFService.cf_seeid);
            this.lblCustomer.Text = "回访客户: " + (row == null ? CFService.cf_seeid : row["cf01"].ToString());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.txtContent.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入回访内容", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataRow row = new CFService().GetCustomerBySeeid(CFService.cf_seeid);
            string cftid = row == null ? CFService.cf_tid : row["cf11"].ToString();
            string cfname = row == null ? "" : row["cf01"].ToString();
            // null when the box is unticked; otherwise a zero-padded year-month-day string, e.g.
            // month 3 day 5 ends in "-03-05".
            string nextdate = this.dtpNext.Checked ? this.dtpNext.Value.ToString("yyyy-MM-dd") : null;
            if (new SeeService().AddSee(CFService.cf_seeid, cftid, cfname, this.txtContent.Text.Trim(), nextdate))
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("回访记录保存失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
