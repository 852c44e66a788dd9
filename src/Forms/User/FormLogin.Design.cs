/*
 * Runs the login window. On load it sets the background, fills the username and, when saving is
 * enabled, the Base64-decoded saved password. It then loads shared base data and hides the setup
 * link for MySQL. Login validates the input, builds a UserEntity and calls UserService.UserLogin.
 * On success it hides this form, records a session code through a stored procedure, saves the
 * database server setting and opens FormIndex. Because closing this form exits the application,
 * success hides it rather than closing it. Enter, Ctrl+S and Esc work through KeyPreview.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace RaldeRa.Forms.User
{
    public class FormLogin : System.Windows.Forms.Form
    {
        // 拖动窗体必须的
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010; // 移动窗体
        public const int HTCAPTION = 2;    // 拖动位置

        private System.Windows.Forms.CheckBox checkBoxSavePass;
        private System.Windows.Forms.Label lblSetup;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.TextBox txtUserPass;
        private Glass.GlassButton btnLogin;
        private System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.Label lblUserPass;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblTwoWorld;
        private System.Windows.Forms.Label lblUserOption;

        private System.ComponentModel.IContainer components = null;

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblUserPass = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtUserPass = new System.Windows.Forms.TextBox();
            this.btnLogin = new Glass.GlassButton();
            this.checkBoxSavePass = new System.Windows.Forms.CheckBox();
            this.lblClose = new System.Windows.Forms.Label();
            this.lblSetup = new System.Windows.Forms.Label();
            this.lblTwoWorld = new System.Windows.Forms.Label();
            this.lblUserOption = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblUserName
            // 
            this.lblUserName.BackColor = System.Drawing.Color.Transparent;
            this.lblUserName.Location = new System.Drawing.Point(157, 215);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(100, 23);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "用户名:";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUserPass
            // 
            this.lblUserPass.BackColor = System.Drawing.Color.Transparent;
            this.lblUserPass.Location = new System.Drawing.Point(157, 244);
            this.lblUserPass.Name = "lblUserPass";
            this.lblUserPass.Size = new System.Drawing.Size(100, 23);
            this.lblUserPass.TabIndex = 1;
            this.lblUserPass.Text = "密  码:";
            this.lblUserPass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUserName
            // 
            this.txtUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUserName.Location = new System.Drawing.Point(213, 215);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(119, 21);
            this.txtUserName.TabIndex = 2;
            // 
            // txtUserPass
            // 
            this.txtUserPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUserPass.Location = new System.Drawing.Point(213, 244);
            this.txtUserPass.Name = "txtUserPass";
            this.txtUserPass.PasswordChar = '*';
            this.txtUserPass.Size = new System.Drawing.Size(119, 21);
            this.txtUserPass.TabIndex = 3;
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLogin.ForeColor = System.Drawing.Color.Navy;
            this.btnLogin.Location = new System.Drawing.Point(350, 215);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(54, 50);
            this.btnLogin.TabIndex = 4;
            this.btnLogin.Text = "登录";
            this.btnLogin.MouseLeave += new System.EventHandler(this.BtnLogin_MouseLeave);
            this.btnLogin.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BtnLogin_MouseMove);
            this.btnLogin.Click += new System.EventHandler(this.BtnLogin_Click);
            // 
            // checkBoxSavePass
            // 
            this.checkBoxSavePass.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxSavePass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxSavePass.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.checkBoxSavePass.Location = new System.Drawing.Point(213, 270);
            this.checkBoxSavePass.Name = "checkBoxSavePass";
            this.checkBoxSavePass.Size = new System.Drawing.Size(104, 24);
            this.checkBoxSavePass.TabIndex = 6;
            this.checkBoxSavePass.Text = "记住密码";
            this.checkBoxSavePass.UseVisualStyleBackColor = false;
            // 
            // lblClose
            // 
            this.lblClose.BackColor = System.Drawing.Color.Transparent;
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblClose.Image = RaldeRa.Properties.Resources.icon_close;
            this.lblClose.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblClose.Location = new System.Drawing.Point(497, 1);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(36, 20);
            this.lblClose.TabIndex = 9;
            this.lblClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClose.MouseLeave += new System.EventHandler(this.LblClose_MouseLeave);
            this.lblClose.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LblClose_MouseMove);
            this.lblClose.Click += new System.EventHandler(this.LblClose_Click);
            // 
            // lblSetup
            // 
            this.lblSetup.BackColor = System.Drawing.Color.Transparent;
            this.lblSetup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSetup.ForeColor = System.Drawing.Color.Blue;
            this.lblSetup.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblSetup.Location = new System.Drawing.Point(28, 270);
            this.lblSetup.Name = "lblSetup";
            this.lblSetup.Size = new System.Drawing.Size(53, 20);
            this.lblSetup.TabIndex = 10;
            this.lblSetup.Text = "设置";
            this.lblSetup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSetup.Click += new System.EventHandler(this.LblSetup_Click);
            // 
            // lblTwoWorld
            // 
            this.lblTwoWorld.BackColor = System.Drawing.Color.Transparent;
            this.lblTwoWorld.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTwoWorld.ForeColor = System.Drawing.Color.Blue;
            this.lblTwoWorld.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblTwoWorld.Location = new System.Drawing.Point(346, 272);
            this.lblTwoWorld.Name = "lblTwoWorld";
            this.lblTwoWorld.Size = new System.Drawing.Size(65, 20);
            this.lblTwoWorld.TabIndex = 11;
            this.lblTwoWorld.Text = "TwoWorld";
            this.lblTwoWorld.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTwoWorld.Click += new System.EventHandler(this.lblTwoWorld_Click);
            // 
            // lblUserOption
            // 
            this.lblUserOption.BackColor = System.Drawing.Color.Transparent;
            this.lblUserOption.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUserOption.ForeColor = System.Drawing.Color.Blue;
            this.lblUserOption.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblUserOption.Location = new System.Drawing.Point(407, 272);
            this.lblUserOption.Name = "lblUserOption";
            this.lblUserOption.Size = new System.Drawing.Size(91, 20);
            this.lblUserOption.TabIndex = 12;
            this.lblUserOption.Text = "网页登录";
            this.lblUserOption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUserOption.Click += new System.EventHandler(this.lblUserOption_Click);
            // 
            // FormLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 329);
            this.Controls.Add(this.lblUserOption);
            this.Controls.Add(this.lblTwoWorld);
            this.Controls.Add(this.lblSetup);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.checkBoxSavePass);
            this.Controls.Add(this.txtUserPass);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblUserPass);
            this.Controls.Add(this.lblUserName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLogin";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "用户登录";
            this.Load += new System.EventHandler(this.FormLogin_FormLoad);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormLogin_FormClosed);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormLogin_MouseDown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormLoginKeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FormLogin()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 初始化基础数据
        /// </summary>
        private void InitialDataSource()
        {
            //自定义字段
            Com.KHSYS.AppCode.Customer.CFService cf = new Com.KHSYS.AppCode.Customer.CFService();
            // Each service is created only to make its loading call and is then dropped.
            cf.GetAllFields();
            cf = null;

            //基础参数
            Com.KHSYS.AppCode.SysParam.SysParamService ss = new Com.KHSYS.AppCode.SysParam.SysParamService();
            ss.GetParamList(ALNOVIK.AppCommons.ParamEnum.Param_Base);
            ss = null;

            //用户组别
            Com.KHSYS.AppCode.SysParam.SysService.InitUserGroup();
        }

        protected void FormLogin_FormLoad(object sender, EventArgs e)
        {
            // There is no existence check on login.png, so Image.FromFile throws and the rest of
            // loading is skipped if the file is missing.
            this.BackgroundImage = Image.FromFile(string.Format("{0}/login.png", Application.StartupPath));

            #region 读取用户配置
            //获取配置文件中的用户名
            txtUserName.Text = ALNOVIK.AppCommons.Common.QCommon.GetUserConfig("username");

            //获取配置文件中的密码
            if (ALNOVIK.AppCommons.Common.QCommon.GetUserConfig("savepass").Trim().Equals("true"))
            {
                // The saved password is restored only when savepass, after trimming, equals "true"
                // exactly (case-sensitive).
                checkBoxSavePass.Checked = true;
                txtUserPass.Text = ALNOVIK.AppCommons.Common.Base64.DecodeBase64(ALNOVIK.AppCommons.Common.QCommon.GetUserConfig("password"));
            }
            else
            {
                txtUserName.Focus();
            }
            #endregion

            //初始化基础数据
            InitialDataSource();
            // The database name is lowercased and trimmed first, so "MySQL " also hides the setup
            // link.
            if (ALNOVIK.TService.AppCode.DAO.ExecuteData.database.ToLower().Trim().Equals("mysql"))
            {
                lblSetup.Visible = false;
            }
        }

        #region [ 窗体拖动相关 ]
        protected void FormLogin_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        protected void LblClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected void LblClose_MouseMove(object sender, MouseEventArgs e)
        {
            lblClose.Image = RaldeRa.Properties.Resources.icon_close_h;
        }

        protected void LblClose_MouseLeave(object sender, EventArgs e)
        {
            lblClose.Image = RaldeRa.Properties.Resources.icon_close;
        }

        protected void FormLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing this form ends the whole application, which is why a successful login hides
            // it instead.
            Application.Exit();
        }
        #endregion

        protected void BtnLogin_MouseMove(object sender, MouseEventArgs e)
        {
            btnLogin.BackColor = Color.Orange;
        }

        protected void BtnLogin_MouseLeave(object sender, EventArgs e)
        {
            btnLogin.BackColor = Color.RoyalBlue;
        }


        /// <summary>
        /// 点击登陆按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void BtnLogin_Click(object sender, EventArgs e)
        {
            // Both fields must be non-empty after trimming, otherwise a warning is shown and
            // nothing is sent.
            if (txtUserName.Text.Trim().Length <= 0 || txtUserPass.Text.Trim().Length <= 0)
            {
                MessageBox.Show("请输入用户信息", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RaldeRa.AppCode.User.UserEntity userEntity = new RaldeRa.AppCode.User.UserEntity();
            userEntity.Memberid = ALNOVIK.AppCommons.FunctionParam.Memberid;
            userEntity.UserName = ALNOVIK.AppCommons.Common.QCommon.ToDBC(txtUserName.Text.Trim());
            userEntity.UserPass = ALNOVIK.AppCommons.Common.QCommon.ToDBC(txtUserPass.Text.Trim());
            // Tid carries the remember-password choice as the string "true" or "false".
            userEntity.Tid = checkBoxSavePass.Checked ? "true" : "false";


            RaldeRa.AppCode.User.UserService userService = new RaldeRa.AppCode.User.UserService();
            bool bLogin = userService.UserLogin(userEntity);
            userService = null;
            userEntity = null;
            if (bLogin == true)
            {
                this.Hide();
                Com.KHSYS.AppCode.NewSys.NewService nr = new Com.KHSYS.AppCode.NewSys.NewService();
                // The format yyyyMMddHHmmssfff gives a 17-digit code precise to the millisecond,
                // used as this session's key.
                ALNOVIK.AppCommons.FunctionParam.userCode = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                // The name comes from the global FunctionParam.userEntity, not the local entity,
                // which is already null here. Its quotes are doubled before it goes into the exec
                // text.
                nr.ProSql(string.Format("exec proAddSys '{0}','{1}'", ALNOVIK.AppCommons.FunctionParam.userCode, (ALNOVIK.AppCommons.FunctionParam.userEntity.UserName ?? string.Empty).Replace("'", "''")));

                // The database server in use is written to the XML settings after a successful
                // login.
                ALNOVIK.AppCommons.Common.QCommon.SetXmlNode("dbserver", ALNOVIK.TService.AppCode.DAO.ExecuteData.dbserver);
                FormIndex FrmIndex = new FormIndex();
                FrmIndex.Show();
            }
        }

        protected void LblSetup_Click(object sender, EventArgs e)
        {
            RaldeRa.AppCode.SysParam.DBSetupService dbset = new RaldeRa.AppCode.SysParam.DBSetupService();
            dbset.OpenDbFrom();
            dbset = null;
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form even while a text box has focus.
        /// </summary>
        protected void FormLoginKeyDown(object sender, KeyEventArgs e)
        {
            //键盘 Enter 或 Ctrl+S
            if (e.KeyCode == Keys.Return || (e.KeyCode == Keys.S && e.Control))
            {
                // Enter and Ctrl+S go through the same validation and login path as the button.
                BtnLogin_Click(sender, e);
            }
            //键盘 Esc
            else if (e.KeyCode == Keys.Escape)
            {
                // Esc closes the form, and FormClosed then exits the application.
                this.Close();
            }
        }

        private void lblTwoWorld_Click(object sender, EventArgs e)
        {
            // Starts twoworld.exe from the startup folder through QCommon.openFile.
            ALNOVIK.AppCommons.Common.QCommon.openFile(string.Format("{0}//twoworld.exe", Application.StartupPath));
        }

        private void lblUserOption_Click(object sender, EventArgs e)
        {
            ALNOVIK.AppCommons.Common.QCommon.openUrl("https://login.example/");
        }
    }
}
