/*
 * Dialog for dialing a number. The button, or Enter through AcceptButton, passes the trimmed text
 * as both arguments of FunctionParam.callPhone, a delegate assigned elsewhere. The form stays open
 * after dialing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALNOVIK.AppCommons;

namespace Com_App.Tel.Forms.JXCSystem
{
    /// <summary>
    /// 拨号: 填写号码, 经主窗体的呼叫方法 (FunctionParam.callPhone) 拨出
    /// </summary>
    public class FormTel : Form
    {
        /// <summary>打开拨号窗口的模块类别 (由主窗体按当前模块设置)</summary>
        public string type = "";

        internal TextBox txtNumber = new TextBox();
        internal Button btnDial = new Button();

        public FormTel()
        {
            this.Text = "拨号";
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            // Fixed dialog without minimize or maximize, matching the absolute control positions
            // laid out in a 300x70 client area.
            this.MaximizeBox = this.MinimizeBox = false;
            this.ClientSize = new Size(300, 70);
            Label label = new Label { Text = "电话号码:", Location = new Point(12, 25), AutoSize = true };
            this.txtNumber.Location = new Point(80, 21);
            this.txtNumber.Size = new Size(130, 21);
            this.btnDial.Text = "拨号";
            this.btnDial.Location = new Point(220, 20);
            this.btnDial.Size = new Size(65, 23);
            this.btnDial.Click += new EventHandler(this.btnDial_Click);
            this.AcceptButton = this.btnDial;
            this.Controls.Add(label);
            this.Controls.Add(this.txtNumber);
            this.Controls.Add(this.btnDial);
        }

        private void btnDial_Click(object sender, EventArgs e)
        {
            string number = this.txtNumber.Text.Trim();
            FunctionParam.callPhone(number, number);
        }
    }
}
