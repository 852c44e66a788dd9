/*
 * Collects the outcome of a finished call: whether it counted, and a free-text result. The caller
 * shows it modally and, on DialogResult.OK, reads isYX and thResult. Only btnOK_Click fills them,
 * so after Cancel or closing the window they keep their earlier values, initially "".
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Com_App.Tel.Forms.JXCSystem
{
    /// <summary>
    /// 通话效果: 挂机后填写本次通话是否有效及处理结果, 确定后由主窗体保存通话记录
    /// </summary>
    public class FormXG : Form
    {
        /// <summary>是否有效通话 (是/否)</summary>
        public string isYX = "";
        /// <summary>通话的处理结果</summary>
        public string thResult = "";

        internal CheckBox checkValid = new CheckBox();
        internal TextBox txtResult = new TextBox();
        internal Button btnOK = new Button();
        internal Button btnCancel = new Button();

        public FormXG()
        {
            this.Text = "通话效果";
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.ClientSize = new Size(320, 170);
            this.checkValid.Text = "有效通话";
            // Ticked by default, so pressing Enter straight away records the call as valid.
            this.checkValid.Checked = true;
            this.checkValid.Location = new Point(12, 10);
            Label label = new Label { Text = "处理结果:", Location = new Point(12, 40), AutoSize = true };
            this.txtResult.Multiline = true;
            this.txtResult.Location = new Point(12, 58);
            this.txtResult.Size = new Size(296, 70);
            this.btnOK.Text = "确定";
            this.btnOK.Location = new Point(152, 136);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Text = "取消";
            this.btnCancel.Location = new Point(233, 136);
            // The button's DialogResult closes the modal form with Cancel without any handler, and
            // CancelButton maps Esc to it.
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.checkValid);
            this.Controls.Add(label);
            this.Controls.Add(this.txtResult);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Stored as the literal text "是" or "否", not as a bool.
            this.isYX = this.checkValid.Checked ? "是" : "否";
            this.thResult = this.txtResult.Text.Trim();
            // Set only after both fields are filled, so the caller never sees OK with stale
            // values.
            this.DialogResult = DialogResult.OK;
        }
    }
}
