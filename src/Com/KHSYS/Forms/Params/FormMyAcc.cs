/*
 * Profile dialog for the current account. Load fills the boxes from UserService.GetUserInfo. The
 * save button sends the edited nickname, job and email, and the password button sends a new
 * password after two local checks. Each action builds a new UserEntity with only the fields it
 * changes; the read-only user name is never sent.
 */
using System;
using System.Windows.Forms;
using RaldeRa.AppCode.User;

namespace Com.KHSYS.Forms.Params
{
    /// <summary>
    /// 我的账户: 当前账户的昵称、职务、邮箱, 以及修改密码
    /// </summary>
    public class FormMyAcc : Form
    {
        internal TextBox txtUserName = new TextBox();
        internal TextBox txtNick = new TextBox();
        internal TextBox txtJob = new TextBox();
        internal TextBox txtEmail = new TextBox();
        internal TextBox txtPass = new TextBox();
        internal TextBox txtPass2 = new TextBox();
        internal Button btnSave = new Button();
        internal Button btnPass = new Button();

        public FormMyAcc()
        {
            Text = "我的账户";
            Width = 340;
            Height = 330;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            txtUserName.ReadOnly = true;
            txtPass.PasswordChar = txtPass2.PasswordChar = '*';
            // Rows are 32 pixels apart starting at y = 15: account 15, nickname 47, job 79, email
            // 111.
            int y = 15;
            foreach (object[] row in new object[][]
            {
                new object[] { "账户", txtUserName }, new object[] { "昵称", txtNick },
                new object[] { "职务", txtJob }, new object[] { "邮箱", txtEmail },
                new object[] { "新密码", txtPass }, new object[] { "确认密码", txtPass2 }
            })
            {
                Controls.Add(new Label { Text = (string)row[0], Left = 15, Top = y + 3, Width = 70 });
                TextBox box = (TextBox)row[1];
                box.SetBounds(90, y, 210, 22);
                Controls.Add(box);
                y += 32;
                // After the email row y is 143, so the save button sits at 143. The password boxes
                // follow at 179 and 211, and the password button ends up at 243.
                if (box == txtEmail)
                {
                    btnSave.Text = "保存资料";
                    btnSave.SetBounds(200, y, 100, 26);
                    btnSave.Click += new EventHandler(btnSave_Click);
                    Controls.Add(btnSave);
                    y += 36;
                }
            }
            btnPass.Text = "修改密码";
            btnPass.SetBounds(200, y, 100, 26);
            btnPass.Click += new EventHandler(btnPass_Click);
            Controls.Add(btnPass);
            Load += new EventHandler(FormMyAcc_Load);
        }

        private void FormMyAcc_Load(object sender, EventArgs e)
        {
            UserEntity user = new UserService().GetUserInfo();
            txtUserName.Text = user.UserName;
            txtNick.Text = user.Nick;
            txtJob.Text = user.Job;
            txtEmail.Text = user.Email;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only Nick, Job and Email are set; UpdateUserInfo decides which account receives
            // them.
            UserEntity user = new UserEntity();
            user.Nick = txtNick.Text.Trim();
            user.Job = txtJob.Text.Trim();
            user.Email = txtEmail.Text.Trim();
            // The result is not checked and no message is shown.
            new UserService().UpdateUserInfo(user);
        }

        private void btnPass_Click(object sender, EventArgs e)
        {
            // An empty password is rejected before the two boxes are compared. The text is not
            // trimmed, so spaces count as characters.
            if (txtPass.Text.Length == 0)
            {
                MessageBox.Show("请输入新密码", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // string.Equals compares ordinally, so case and every character must match.
            if (!txtPass.Text.Equals(txtPass2.Text))
            {
                MessageBox.Show("两次输入的密码不一致", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            UserEntity user = new UserEntity();
            user.UserPass = txtPass.Text;
            if (new UserService().UpdateUserPass(user))
            {
                // The boxes are cleared only on success, so a failed change keeps the typed
                // password for another try.
                txtPass.Text = txtPass2.Text = "";
            }
        }
    }
}
