/*
 * Always-on-top window listing the reminder titles held in the static AlarmService.lstAlarm.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Com.KHSYS.AppCode.SysParam;

namespace Com.KHSYS.Forms.SysParam
{
    /// <summary>
    /// 提醒窗口: 列出 AlarmService.lstAlarm 中的提醒
    /// </summary>
    public class FormAlarm : Form
    {
        internal ListBox lstTitles = new ListBox();

        public FormAlarm()
        {
            this.Text = "提醒";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Size = new System.Drawing.Size(360, 260);
            // Keeps the window above all other windows, even when another application is active.
            this.TopMost = true;
            this.lstTitles.Dock = DockStyle.Fill;
            Button btnClose = new Button();
            btnClose.Text = "关闭";
            btnClose.Dock = DockStyle.Bottom;
            btnClose.Click += (s, e) => this.Close();
            this.Controls.Add(this.lstTitles);
            this.Controls.Add(btnClose);
            // The titles are copied once, here in the constructor, so reminders added to lstAlarm
            // afterwards only appear in a newly created FormAlarm.
            foreach (string title in AlarmService.lstAlarm)
            {
                this.lstTitles.Items.Add(title);
            }
        }
    }
}
