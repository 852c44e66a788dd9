using System;
using System.Windows.Forms;
using ALNOVIK.AppCommons.Common;
using Com.KHSYS.AppCode.SysParam;
using LookupText;

namespace Com.KHSYS.Forms.Params
{
    /// <summary>
    /// 关于: 软件名称、版本 (主窗体读的同一设置) 与版权
    /// </summary>
    public class FormAboutAuthor : Form
    {
        internal Label lblName = new Label();
        internal Label lblVersion = new Label();
        internal Label lblCopyright = new Label();

        public FormAboutAuthor()
        {
            Text = "关于";
            Width = 360;
            Height = 200;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            lblName.SetBounds(20, 20, 310, 24);
            // Creates a 12-point bold font from the form's own font family.
            lblName.Font = new System.Drawing.Font(Font.FontFamily, 12f, System.Drawing.FontStyle.Bold);
            lblVersion.SetBounds(20, 52, 310, 20);
            lblCopyright.SetBounds(20, 78, 310, 36);
            Button btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.SetBounds(250, 122, 80, 26);
            btnOK.DialogResult = DialogResult.OK;
            AcceptButton = btnOK;
            Controls.AddRange(new Control[] { lblName, lblVersion, lblCopyright, btnOK });
            Load += new EventHandler(FormAboutAuthor_Load);
        }

        private void FormAboutAuthor_Load(object sender, EventArgs e)
        {
            lblName.Text = QCommon.GetSystemName();
            // Both the category and the name passed to GetParamInfo come from StringLookup. When
            // no sysparam row matches, GetParamInfo returns an empty string and the label shows
            // only the prefix.
            lblVersion.Text = "版本: " + new SysParamService().GetParamInfo(StringLookup.JuxGFhoTj(16460), StringLookup.JuxGFhoTj(16484));
            lblCopyright.Text = QCommon.GetCopyright();
        }
    }
}
