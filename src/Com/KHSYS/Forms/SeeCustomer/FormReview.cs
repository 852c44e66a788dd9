/*
 * Shows one visit record that the caller hands over in public fields and saves a review of it. The
 * caller sets customer, snick, seecontent, seedate and mainkey before showing the form, because
 * Load reads them once to build the read-only summary. Saving trims the review and refuses an
 * empty one, then sends mainkey and the text to SeeService.ReviewSee. Only a true result sets
 * DialogResult to OK, which closes a modal form; a failure keeps it open with the text intact.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Com.KHSYS.AppCode.SeeCustomer;

namespace Com.KHSYS.Forms.SeeCustomer
{
    /// <summary>
    /// 回访点评: 显示一次回访 (mainkey) 并保存对它的点评
    /// </summary>
    public class FormReview : Form
    {
        public string customer = "";
        public string snick = "";
        public string seecontent = "";
        public string seedate = "";
        public string mainkey = "";

        internal TextBox txtSee = new TextBox();
        internal TextBox txtReview = new TextBox();
        internal Button btnSave = new Button();

        public FormReview()
        {
            this.Text = "回访点评";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new System.Drawing.Size(420, 360);
            this.txtSee.Multiline = true;
            this.txtSee.ReadOnly = true;
            this.txtSee.Dock = DockStyle.Top;
            this.txtSee.Height = 130;
            this.txtReview.Multiline = true;
            this.txtReview.Dock = DockStyle.Fill;
            this.btnSave.Text = "保存点评";
            this.btnSave.Dock = DockStyle.Bottom;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // The Fill control is added first because WinForms docks in reverse order of the
            // Controls collection. That lets txtSee and btnSave take their edges first, and
            // txtReview fills what is left.
            this.Controls.Add(this.txtReview);
            this.Controls.Add(this.txtSee);
            this.Controls.Add(this.btnSave);
            this.Load += new EventHandler(this.FormReview_Load);
        }

        private void FormReview_Load(object sender, EventArgs e)
        {
            this.txtSee.Text = "客户: " + this.customer + "\r\n回访人: " + this.snick + "    回访时间: " + this.seedate + "\r\n" + this.seecontent;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.txtReview.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入点评内容", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (new SeeService().ReviewSee(this.mainkey, this.txtReview.Text.Trim()))
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("点评保存失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
