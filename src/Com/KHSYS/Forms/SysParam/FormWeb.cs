/*
 * Shows the site address saved under group "base", key "weburl", and opens it through
 * QCommon.openUrl.
 */
using System;
using System.Windows.Forms;
using ALNOVIK.AppCommons.Common;
using Com.KHSYS.AppCode.SysParam;

namespace Com.KHSYS.Forms.SysParam
{
    /// <summary>
    /// 网站: 基本设置 weburl 的地址, 用系统浏览器打开
    /// </summary>
    public class FormWeb : Form
    {
        internal TextBox txtUrl = new TextBox();
        internal Button btnOpen = new Button();

        public FormWeb()
        {
            Text = "网站";
            Width = 420;
            Height = 130;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "网址", Left = 15, Top = 23, Width = 40 });
            txtUrl.ReadOnly = true;
            txtUrl.SetBounds(60, 20, 330, 22);
            btnOpen.Text = "打开";
            btnOpen.SetBounds(310, 52, 80, 26);
            btnOpen.Click += new EventHandler(btnOpen_Click);
            Controls.Add(txtUrl);
            Controls.Add(btnOpen);
            // The address is read on each Load. A value changed in the settings while this form is
            // open is not picked up until the form is shown again.
            Load += (s, e) => txtUrl.Text = new SysParamService().GetParamInfo("base", "weburl");
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // An unset parameter leaves the box empty, so the user is told where to set it instead
            // of "" being handed to openUrl.
            if (txtUrl.Text.Length == 0)
            {
                MessageBox.Show("未设置网址 (基本设置 weburl)", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            QCommon.openUrl(txtUrl.Text);
        }
    }
}
