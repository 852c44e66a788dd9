/*
 * Shows a fixed-size registration dialog with a read-only, prefilled member-id box and nick,
 * mobile and email boxes for the user to fill in. The register button runs ValidateAndRegister,
 * which checks the fields in a fixed order and stops at the first failure. Once every check passes
 * and the user confirms, RegisterUser builds an AppCode.User.UserEntity and sends it to
 * UserService.RegistUserInfo. Only if that succeeds does it store the member id, save a local user
 * record with an MD5-hashed password, and close with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseWinFrom;
using ALNOVIK.AppCommons.Common;


namespace RaldeRa.Forms.User
{
    /// <summary>
    /// 用戶註冊IT窗體類
    /// </summary>
    public class FormReg : BaseForm
    {
        TextBox mobileTextBox;
        Label tipLabel;
        Glass.GlassButton registerButton;
        Label memberIdLabel;
        Label nickLabel;
        Label mobileLabel;
        TextBox memberIdTextBox;
        TextBox nickTextBox;
        TextBox emailTextBox;
        Label emailLabel;
        Label emailSuffixLabel;
        private IContainer components = null;

        #region Windows Form Designer generated code
        /// <summary>
        /// 清除任何正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and positions every control inside contentPanel, which comes from BaseForm.
        /// Layout is suspended before the many property changes and resumed at the end, so the
        /// panel does not lay itself out again after each change. All names, texts, fonts and
        /// resource keys come from LookupText.StringLookup by number.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReg));
            mobileTextBox = new System.Windows.Forms.TextBox();
            nickTextBox = new System.Windows.Forms.TextBox();
            memberIdTextBox = new System.Windows.Forms.TextBox();
            mobileLabel = new System.Windows.Forms.Label();
            nickLabel = new System.Windows.Forms.Label();
            memberIdLabel = new System.Windows.Forms.Label();
            emailTextBox = new System.Windows.Forms.TextBox();
            emailLabel = new System.Windows.Forms.Label();
            emailSuffixLabel = new System.Windows.Forms.Label();
            registerButton = new Glass.GlassButton();
            tipLabel = new System.Windows.Forms.Label();
            contentPanel.SuspendLayout();
            SuspendLayout();

            contentPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(LookupText.StringLookup.Get(23324))));
            contentPanel.Controls.Add(tipLabel);
            contentPanel.Controls.Add(registerButton);
            contentPanel.Controls.Add(emailSuffixLabel);
            contentPanel.Controls.Add(emailTextBox);
            contentPanel.Controls.Add(emailLabel);
            contentPanel.Controls.Add(mobileTextBox);
            contentPanel.Controls.Add(nickTextBox);
            contentPanel.Controls.Add(memberIdTextBox);
            contentPanel.Controls.Add(mobileLabel);
            contentPanel.Controls.Add(nickLabel);
            contentPanel.Controls.Add(memberIdLabel);
            contentPanel.Location = new System.Drawing.Point(2, 31);
            contentPanel.Size = new System.Drawing.Size(393, 297);

            mobileTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            mobileTextBox.Font = new System.Drawing.Font(LookupText.StringLookup.Get(23384), 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            mobileTextBox.Location = new System.Drawing.Point(141, 152);
            mobileTextBox.Name = LookupText.StringLookup.Get(23392);
            mobileTextBox.Size = new System.Drawing.Size(171, 23);
            mobileTextBox.TabIndex = 17;

            nickTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            nickTextBox.Font = new System.Drawing.Font(LookupText.StringLookup.Get(23414), 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            nickTextBox.Location = new System.Drawing.Point(141, 114);
            nickTextBox.Name = LookupText.StringLookup.Get(23422);
            nickTextBox.Size = new System.Drawing.Size(171, 23);
            nickTextBox.TabIndex = 16;

            memberIdTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            memberIdTextBox.Font = new System.Drawing.Font(LookupText.StringLookup.Get(23440), 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            memberIdTextBox.Location = new System.Drawing.Point(141, 75);
            memberIdTextBox.Name = LookupText.StringLookup.Get(23448);
            memberIdTextBox.ReadOnly = true;
            memberIdTextBox.Size = new System.Drawing.Size(171, 23);
            memberIdTextBox.TabIndex = 15;
            memberIdTextBox.Text = LookupText.StringLookup.Get(23466);

            mobileLabel.BackColor = System.Drawing.Color.Transparent;
            mobileLabel.Font = new System.Drawing.Font(LookupText.StringLookup.Get(23480), 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            mobileLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            mobileLabel.Location = new System.Drawing.Point(48, 152);
            mobileLabel.Name = LookupText.StringLookup.Get(23488);
            mobileLabel.Size = new System.Drawing.Size(93, 23);
            mobileLabel.TabIndex = 14;
            mobileLabel.Text = LookupText.StringLookup.Get(23504);
            mobileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            nickLabel.BackColor = System.Drawing.Color.Transparent;
            nickLabel.Font = new System.Drawing.Font(LookupText.StringLookup.Get(23518), 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            nickLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            nickLabel.Location = new System.Drawing.Point(48, 114);
            nickLabel.Name = LookupText.StringLookup.Get(23526);
            nickLabel.Size = new System.Drawing.Size(93, 23);
            nickLabel.TabIndex = 13;
            nickLabel.Text = LookupText.StringLookup.Get(23542);
            nickLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            memberIdLabel.BackColor = System.Drawing.Color.Transparent;
            memberIdLabel.Font = new System.Drawing.Font(LookupText.StringLookup.Get(23556), 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            memberIdLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            memberIdLabel.Location = new System.Drawing.Point(48, 73);
            memberIdLabel.Name = LookupText.StringLookup.Get(23564);
            memberIdLabel.Size = new System.Drawing.Size(93, 23);
            memberIdLabel.TabIndex = 12;
            memberIdLabel.Text = LookupText.StringLookup.Get(23580);
            memberIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            emailTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            emailTextBox.Font = new System.Drawing.Font(LookupText.StringLookup.Get(23592), 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            emailTextBox.Location = new System.Drawing.Point(141, 191);
            emailTextBox.Name = LookupText.StringLookup.Get(23600);
            emailTextBox.Size = new System.Drawing.Size(103, 23);
            emailTextBox.TabIndex = 19;

            emailLabel.BackColor = System.Drawing.Color.Transparent;
            emailLabel.Font = new System.Drawing.Font(LookupText.StringLookup.Get(23620), 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            emailLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            emailLabel.Location = new System.Drawing.Point(48, 191);
            emailLabel.Name = LookupText.StringLookup.Get(23628);
            emailLabel.Size = new System.Drawing.Size(93, 23);
            emailLabel.TabIndex = 18;
            emailLabel.Text = LookupText.StringLookup.Get(23644);
            emailLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            emailSuffixLabel.BackColor = System.Drawing.Color.Transparent;
            emailSuffixLabel.Font = new System.Drawing.Font(LookupText.StringLookup.Get(23658), 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            emailSuffixLabel.ForeColor = System.Drawing.Color.DarkBlue;
            emailSuffixLabel.Location = new System.Drawing.Point(250, 191);
            emailSuffixLabel.Name = LookupText.StringLookup.Get(23666);
            emailSuffixLabel.Size = new System.Drawing.Size(93, 23);
            emailSuffixLabel.TabIndex = 20;
            emailSuffixLabel.Text = LookupText.StringLookup.Get(23682);
            emailSuffixLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            registerButton.BackColor = System.Drawing.Color.LightBlue;
            registerButton.ForeColor = System.Drawing.Color.Teal;
            registerButton.GlowColor = System.Drawing.Color.SteelBlue;
            registerButton.Image = ((System.Drawing.Image)(resources.GetObject(LookupText.StringLookup.Get(23700))));
            registerButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            registerButton.InnerBorderColor = System.Drawing.Color.Teal;
            registerButton.Location = new System.Drawing.Point(228, 247);
            registerButton.Name = LookupText.StringLookup.Get(23734);
            registerButton.Size = new System.Drawing.Size(84, 28);
            registerButton.TabIndex = 47;
            registerButton.Text = LookupText.StringLookup.Get(23756);
            registerButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            registerButton.Click += new System.EventHandler(registerButton_Click);

            tipLabel.BackColor = System.Drawing.Color.Ivory;
            tipLabel.Font = new System.Drawing.Font(LookupText.StringLookup.Get(23774), 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            tipLabel.ForeColor = System.Drawing.Color.SlateGray;
            tipLabel.Location = new System.Drawing.Point(1, 1);
            tipLabel.Name = LookupText.StringLookup.Get(23782);
            tipLabel.Padding = new System.Windows.Forms.Padding(3);
            tipLabel.Size = new System.Drawing.Size(392, 52);
            tipLabel.TabIndex = 48;
            tipLabel.Text = LookupText.StringLookup.Get(23798);
            tipLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackgroundImage = ((System.Drawing.Image)(resources.GetObject(LookupText.StringLookup.Get(23852))));
            ClientSize = new System.Drawing.Size(397, 329);
            Location = new System.Drawing.Point(0, 0);
            MaximizeBox = false;
            Name = LookupText.StringLookup.Get(23898);
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = LookupText.StringLookup.Get(23916);
            contentPanel.ResumeLayout(false);
            contentPanel.PerformLayout();
            ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 初始化FormReg新實例
        /// </summary>
        public FormReg()
        {
            InitializeComponent();
            // Sets the same centered start position as InitializeComponent, so it still holds if
            // the designer value is changed.
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        }

        void registerButton_Click(object sender, System.EventArgs e)
        {
            ValidateAndRegister();

        }
       
        void ValidateAndRegister()
        {
            // Each failing branch shows a warning and moves focus to the box at fault. Because
            // this is one else-if chain, each click reports only the first failed check, and
            // registration can start only from the final else.
            if (memberIdTextBox.Text.Trim().Length <= 0)
            {
                MessageBox.Show(LookupText.StringLookup.Get(23928), LookupText.StringLookup.Get(23950), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                memberIdTextBox.Focus();
            }
            else if (!QCommon.IsNatural_Number(memberIdTextBox.Text.Trim()))
            {
                MessageBox.Show(LookupText.StringLookup.Get(23962), LookupText.StringLookup.Get(23990), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                memberIdTextBox.Focus();
            }
            else if (memberIdTextBox.Text.Trim().ToLower().Equals(LookupText.StringLookup.Get(24002)))
            {
                MessageBox.Show(LookupText.StringLookup.Get(24016), LookupText.StringLookup.Get(24070), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                memberIdTextBox.Focus();
            }
            else if (nickTextBox.Text.Trim().Length <= 0)
            {
                MessageBox.Show(LookupText.StringLookup.Get(24082), LookupText.StringLookup.Get(24102), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                nickTextBox.Focus();
            }
            else if (mobileTextBox.Text.Trim().Length < 11 || !QCommon.IsNumeric(mobileTextBox.Text.Trim()))
            {
                // This branch runs when the trimmed mobile text is shorter than 11 characters or
                // QCommon.IsNumeric rejects it; a 10-digit entry, for example, lands here.
                MessageBox.Show(LookupText.StringLookup.Get(24114), LookupText.StringLookup.Get(24140), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                mobileTextBox.Focus();
            }
            else if (emailTextBox.Text.Trim().Length <= 4 || !QCommon.IsNumeric(emailTextBox.Text.Trim()))
            {
                MessageBox.Show(LookupText.StringLookup.Get(24152), LookupText.StringLookup.Get(24178), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                emailTextBox.Focus();
            }
            else
            {
                // The confirmation text wraps the trimmed member id. Answering No leaves the form
                // open with nothing saved.
                if (MessageBox.Show(LookupText.StringLookup.Get(24190) + memberIdTextBox.Text.Trim() + LookupText.StringLookup.Get(24214), LookupText.StringLookup.Get(24260),
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    RegisterUser();
                }
            }
        }

        void RegisterUser()
        {
            #region 設置密碼

            // The same pswGen value goes unhashed into the entity sent to UserService and,
            // MD5-hashed, into the local user record.
            string pswGen = LookupText.StringLookup.Get(24272);
            AppCode.User.UserEntity m = new AppCode.User.UserEntity();
            m.Memberid = memberIdTextBox.Text.Trim();
            m.UserName = memberIdTextBox.Text.Trim();
            m.UserPass = pswGen;
            m.Email = emailTextBox.Text.Trim();
            m.Nick = nickTextBox.Text.Trim();
            m.Job = LookupText.StringLookup.Get(24286);
            m.TerminalId = LookupText.StringLookup.Get(24292);
            m.UserGroup = LookupText.StringLookup.Get(24298);
            m.UserRole = LookupText.StringLookup.Get(24306);
            m.UserRoleValue = LookupText.StringLookup.Get(24312);
            #endregion

            #region 註冊並登錄用戶操作
            AppCode.User.UserService us = new AppCode.User.UserService();
            // If this returns false, every local side effect below is skipped and the form stays
            // open without a message.
            bool succ = us.RegistUserInfo(m);
            if (succ)
            {
                // The configuration entry, FunctionParam.Memberid and the saved user XML are
                // written in this order, and only after the service reports success.
                QCommon.SetConfiguration(LookupText.StringLookup.Get(24318), m.Memberid);
                ALNOVIK.AppCommons.FunctionParam.Memberid = m.Memberid;
                ALNOVIK.AppCommons.UserEntity user = new ALNOVIK.AppCommons.UserEntity();

                user.UserName = m.UserName;
                user.UserPass = ALNOVIK.TService.AppCode.Common.SercurityLib.MD5.HashString(pswGen);
                user.Tid = LookupText.StringLookup.Get(24338);
                QCommon.SaveUserXml(user);
                user = null;

                // The format argument is FunctionParam.Memberid, which was just set from
                // m.Memberid.
                string msg = string.Format(LookupText.StringLookup.Get(24344),
                    ALNOVIK.AppCommons.FunctionParam.Memberid);
                MessageBox.Show(msg, LookupText.StringLookup.Get(24610), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                // Setting DialogResult to OK lets a caller that opened this form with ShowDialog
                // tell that registration completed.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            us = null; m = null;
            #endregion
        }
    }
}
