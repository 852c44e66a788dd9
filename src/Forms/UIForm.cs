/*
 * Provides a borderless base window that sizes itself to UIbg.png from the startup folder when
 * that file exists, and that can be dragged by its body. Pressing the mouse hands the window to
 * the system move loop with a WM_SYSCOMMAND message. PreLoad is a separate call that sets global
 * settings: debug logging, the app path, the software name and the SQL scripts. It then uses that
 * name as the title, so the name must be loaded before the title is set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;

namespace RaldeRa.Forms
{
    public class UIForm : System.Windows.Forms.Form
    {
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        // 拖动窗体必须的
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        // 拖动窗体必须的
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010; // 移动窗体
        public const int HTCAPTION = 2;    // 拖动位置

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设置软件背景图UIbg.png
        /// </summary>
        public UIForm()
        {
            InitializeComponent();
            string picname = string.Format("{0}//UIbg.png", Application.StartupPath);
            if (File.Exists(picname))
            {
                // Image.FromFile keeps the file open for as long as the image lives.
                Image background = Image.FromFile(picname);
                int width = background.Width;
                int height = background.Height;
                // This runs after InitializeComponent, so the image size replaces the 785x520
                // client size set there.
                this.Size = new Size(width, height);
                this.BackgroundImage = background;
            }
        }

        /// <summary>
        /// 软件公共控制及参数
        /// </summary>
        public void PreLoad()
        {
            //日志开关
            ALNOVIK.TService.AppCode.Common.CFileLog.DebugEnable = ALNOVIK.AppDefine.AppCode.ColumnService.Enable_Debug();
            
            //软件运行路径
            ALNOVIK.AppCommons.FunctionParam.AppPath = Application.StartupPath;
            //系统名称
            ALNOVIK.AppCommons.FunctionParam.SoftName = ALNOVIK.AppCommons.Common.QCommon.GetSystemName();
            //载入sql语句
            ALNOVIK.AppCommons.SQLScript.InitialSqlScript();
            //title 
            this.Text = ALNOVIK.AppCommons.FunctionParam.SoftName;
        }

        private void SysMainForm_Load(object sender, EventArgs e)
        {
        }

        private void SysMainForm_MouseDown(object sender, MouseEventArgs e)
        {
            // Mouse capture is released first so the system can take over the drag.
            ReleaseCapture();
            // SC_MOVE + HTCAPTION (0xF010 + 2 = 0xF012) starts a move as if the caption bar were
            // grabbed. This window has no border or caption of its own.
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The border style None removes the title bar, so the MouseDown handler wired here is the
        /// only way to move the window.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(785, 520);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UIForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UIForm";
            this.Load += new System.EventHandler(this.SysMainForm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SysMainForm_MouseDown);
            this.ResumeLayout(false);
        }

    }
}
