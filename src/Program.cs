/*
 * Starts the application. It runs UIForm.PreLoad and reads ahurl and the member id from settings.
 * When no member id is stored, registration is required; then FormLogin runs as the main form.
 */
using System;
using System.Windows.Forms;
using ALNOVIK.AppCommons;
using ALNOVIK.AppCommons.Common;
using RaldeRa.Forms;
using RaldeRa.Forms.User;

namespace RaldeRa
{
    static class Program
    {
        /// <summary>
        /// 程序入口: 载入参数与SQL语句, 未注册时先注册, 然后登录; 主窗体关闭时程序结束.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Start();
        }

        public static void Start()
        {
            // UIForm is created only for PreLoad and disposed straight away.
            UIForm ui = new UIForm();
            ui.PreLoad();
            ui.Dispose();
            FunctionParam.ahurl = QCommon.GetConfig("ahurl");
            FunctionParam.Memberid = QCommon.GetConfig(LookupText.StringLookup.Get(24318));
            if (FunctionParam.Memberid.Length == 0)
            {
                FormReg reg = new FormReg();
                DialogResult result = reg.ShowDialog();
                reg.Dispose();
                if (result != DialogResult.OK)
                {
                    // Returning from Start ends Main, so cancelling registration exits without
                    // showing the login.
                    return;
                }
                // Read again after a successful registration; the value is not checked for empty a
                // second time before login.
                FunctionParam.Memberid = QCommon.GetConfig(LookupText.StringLookup.Get(24318));
            }
            Application.Run(new FormLogin());
        }
    }
}
