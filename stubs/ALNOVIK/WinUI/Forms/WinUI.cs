// Stand-in for the vendor framework's window helpers (ALNOVIK.WinUI.Forms): the toolbar renderer
// and the dialog shown when the account was signed in elsewhere.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ALNOVIK.WinUI.Forms
{
    public class BaseFromRender : ToolStripProfessionalRenderer
    {
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip.BackgroundImage != null || e.ToolStrip is ToolStripDropDown)
            {
                base.OnRenderToolStripBackground(e);
                return;
            }
            using (LinearGradientBrush brush = new LinearGradientBrush(e.AffectedBounds, Color.FromArgb(234, 247, 254), Color.FromArgb(202, 221, 244), LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
            }
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            ToolStripButton button = e.Item as ToolStripButton;
            if (e.Item.Selected || (button != null && button.Checked))
            {
                Rectangle r = new Rectangle(Point.Empty, e.Item.Size);
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(120, Color.LightSkyBlue)))
                {
                    e.Graphics.FillRectangle(brush, r);
                }
                e.Graphics.DrawRectangle(Pens.SteelBlue, 0, 0, r.Width - 1, r.Height - 1);
            }
        }
    }

    /// <summary>
    /// Tells that the account was signed in elsewhere; closing it ends the program.
    /// </summary>
    public class FormExit : Form
    {
        public FormExit()
        {
            Label message = new Label();
            message.Dock = DockStyle.Fill;
            message.TextAlign = ContentAlignment.MiddleCenter;
            message.Text = "您的账户已在其他地方登录，本程序将退出。";
            Button ok = new Button();
            ok.Text = "确定";
            ok.Dock = DockStyle.Bottom;
            ok.DialogResult = DialogResult.OK;
            Controls.Add(message);
            Controls.Add(ok);
            AcceptButton = ok;
            Text = "提示";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 120);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            Application.Exit();
        }
    }
}
