/*
 * Account administration screen. A read-only grid is filled from UserManageService, and selecting
 * a row copies its fields into the edit panel. The four buttons add, update, reset or remove
 * accounts through the same service. Add, update and delete reload the grid afterwards; reset does
 * not. The group and role combo boxes are bound at load to code/name tables, so SelectedValue
 * carries the code stored on the account. ReadUser builds a UserEntity from the panel with the
 * member id taken from FunctionParam.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ALNOVIK.AppCommons;
using RaldeRa.AppCode.User;
using UserEntity = RaldeRa.AppCode.User.UserEntity;

namespace Com.KHSYS.Forms.Params
{
    /// <summary>
    /// 账户管理: 本会员的账户列表; 新增、修改 (组别、角色、权限、范围)、重置密码、删除
    /// </summary>
    public class FormUser : Form
    {
        /// <summary>
        /// LoadUsers replaces the grid's DataSource, and the current row fills the edit panel
        /// through SelectionChanged.
        /// </summary>
        internal DataGridView grid = new DataGridView();
        internal TextBox txtUserName = new TextBox();
        internal TextBox txtPass = new TextBox();
        internal TextBox txtNick = new TextBox();
        internal TextBox txtJob = new TextBox();
        internal TextBox txtEmail = new TextBox();
        internal ComboBox cmbGroup = new ComboBox();
        internal ComboBox cmbRole = new ComboBox();
        internal TextBox txtRighttype = new TextBox();
        internal TextBox txtRightscope = new TextBox();
        internal Button btnAdd = new Button();
        internal Button btnEdit = new Button();
        internal Button btnReset = new Button();
        internal Button btnDelete = new Button();

        public FormUser()
        {
            Text = "账户管理";
            Width = 760;
            Height = 520;
            StartPosition = FormStartPosition.CenterParent;
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.SelectionChanged += new EventHandler(grid_SelectionChanged);
            Panel panel = new Panel();
            panel.Dock = DockStyle.Bottom;
            panel.Height = 150;
            txtPass.PasswordChar = '*';
            // DropDownList allows only listed entries, so SelectedValue is a code from the bound
            // table or null.
            cmbGroup.DropDownStyle = cmbRole.DropDownStyle = ComboBoxStyle.DropDownList;
            // Each entry pairs a label text with its input control; the loop below places three
            // per row.
            object[][] boxes = new object[][]
            {
                new object[] { "账户", txtUserName }, new object[] { "密码(新增)", txtPass }, new object[] { "昵称", txtNick },
                new object[] { "职务", txtJob }, new object[] { "邮箱", txtEmail }, new object[] { "组别", cmbGroup },
                new object[] { "角色", cmbRole }, new object[] { "权限", txtRighttype }, new object[] { "范围", txtRightscope }
            };
            for (int i = 0; i < boxes.Length; i++)
            {
                // The column comes from i % 3 and the row from i / 3. For example, i = 5 (the
                // group combo) gives x = 10 + 2 * 245 = 500 and y = 10 + 1 * 32 = 42. The nine
                // entries fill rows at y = 10, 42 and 74.
                int x = 10 + (i % 3) * 245, y = 10 + (i / 3) * 32;
                panel.Controls.Add(new Label { Text = (string)boxes[i][0], Left = x, Top = y + 3, Width = 70 });
                ((Control)boxes[i][1]).SetBounds(x + 75, y, 160, 22);
                panel.Controls.Add((Control)boxes[i][1]);
            }
            int bx = 10;
            foreach (Button b in new Button[] { btnAdd, btnEdit, btnReset, btnDelete })
            {
                // The buttons sit at y = 112, below the last input row at 74. They start at x = 10
                // and are 100 pixels apart.
                b.SetBounds(bx, 112, 90, 26);
                panel.Controls.Add(b);
                bx += 100;
            }
            btnAdd.Text = "新增";
            btnEdit.Text = "修改";
            btnReset.Text = "重置密码";
            btnDelete.Text = "删除";
            btnAdd.Click += new EventHandler(btnAdd_Click);
            btnEdit.Click += new EventHandler(btnEdit_Click);
            btnReset.Click += new EventHandler(btnReset_Click);
            btnDelete.Click += new EventHandler(btnDelete_Click);
            // Docking works from the last-added control, so the bottom panel takes 150 pixels
            // first and the fill-docked grid takes the rest.
            Controls.Add(grid);
            Controls.Add(panel);
            Load += new EventHandler(FormUser_Load);
        }

        private void FormUser_Load(object sender, EventArgs e)
        {
            // This is the SysParamService from ALNOVIK.AppDefine.AppCode, not the one in
            // Com.KHSYS.AppCode.SysParam. Here it supplies GetSysList for the role query.
            ALNOVIK.AppDefine.AppCode.SysParamService service = new ALNOVIK.AppDefine.AppCode.SysParamService();
            // DisplayMember and ValueMember are set before DataSource, so the binding uses them as
            // soon as it is made.
            cmbGroup.DisplayMember = "groupname";
            cmbGroup.ValueMember = "groupcode";
            // Reloads the shared group table before binding. If the read fails, the previous
            // static table is bound.
            Com.KHSYS.AppCode.SysParam.SysService.InitUserGroup();
            cmbGroup.DataSource = Com.KHSYS.AppCode.SysParam.SysService.dtUserGroup;
            cmbRole.DisplayMember = "rolename";
            cmbRole.ValueMember = "rolecode";
            cmbRole.DataSource = service.GetSysList("select rolecode, rolename from wj_userrole order by tid");
            // Accounts load after both combos are bound, so the first SelectionChanged sets
            // SelectedValue against filled lists.
            LoadUsers();
        }

        /// <summary>重新读出账户列表</summary>
        void LoadUsers()
        {
            // Replacing DataSource rebuilds the columns, so the password column is hidden again on
            // every reload, but only when the result contains it.
            grid.DataSource = new UserManageService().SearchUserManage("");
            if (grid.Columns.Contains("userpass"))
            {
                grid.Columns["userpass"].Visible = false;
            }
        }

        /// <summary>选中的账户行, 没有时为 null</summary>
        DataRow SelectedUser()
        {
            // A row with no bound item, such as in an empty grid, counts as no selection. The
            // warning is shown here, so callers only need to check for null.
            if (grid.CurrentRow == null || grid.CurrentRow.DataBoundItem == null)
            {
                MessageBox.Show("请选择账户", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return null;
            }
            return ((DataRowView)grid.CurrentRow.DataBoundItem).Row;
        }

        private void grid_SelectionChanged(object sender, EventArgs e)
        {
            // Same guard as SelectedUser but without a message, because this handler also fires
            // during reloads.
            if (grid.CurrentRow == null || grid.CurrentRow.DataBoundItem == null)
            {
                return;
            }
            // Every column read below must exist in the search result, or the row indexer throws.
            DataRow row = ((DataRowView)grid.CurrentRow.DataBoundItem).Row;
            txtUserName.Text = row["username"].ToString();
            // Cleared on each selection, so a password typed earlier is not carried over to
            // another account.
            txtPass.Text = "";
            txtNick.Text = row["nick"].ToString();
            txtJob.Text = row["userjob"].ToString();
            txtEmail.Text = row["useremail"].ToString();
            cmbGroup.SelectedValue = row["usergroup"].ToString();
            cmbRole.SelectedValue = row["userrole"].ToString();
            txtRighttype.Text = row["righttype"].ToString();
            txtRightscope.Text = row["rightscope"].ToString();
        }

        /// <summary>由输入框组成账户</summary>
        UserEntity ReadUser(string userName)
        {
            UserEntity user = new UserEntity();
            // The member id comes from the static FunctionParam, not from the selected row.
            user.Memberid = FunctionParam.Memberid;
            user.UserName = userName;
            // Unlike the text fields below, the password is taken as typed, without Trim.
            user.UserPass = txtPass.Text;
            user.Nick = txtNick.Text.Trim();
            user.Job = txtJob.Text.Trim();
            user.Email = txtEmail.Text.Trim();
            // A combo with no selection gives an empty code instead of a null reference.
            user.UserGroup = cmbGroup.SelectedValue == null ? "" : cmbGroup.SelectedValue.ToString();
            user.UserRole = cmbRole.SelectedValue == null ? "" : cmbRole.SelectedValue.ToString();
            user.Righttype = txtRighttype.Text.Trim();
            user.Rightscope = txtRightscope.Text.Trim();
            return user;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string userName = txtUserName.Text.Trim();
            // Only the add path checks the name. The trimmed text becomes UserName.
            if (userName.Length == 0)
            {
                MessageBox.Show("请输入账户名", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // A false result is reported as a possibly existing account, and the grid is reloaded
            // only on success.
            if (new UserManageService().SaveUserManage(ReadUser(userName)))
            {
                MessageBox.Show("新增成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                LoadUsers();
            }
            else
            {
                MessageBox.Show("新增失败, 该账户可能已存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            DataRow row = SelectedUser();
            if (row == null)
            {
                return;
            }
            // The account name comes from the selected row, not the text box, so changing the name
            // box does not choose or rename a different account.
            if (new UserManageService().UpdateUserManage(ReadUser(row["username"].ToString())))
            {
                MessageBox.Show("修改成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                LoadUsers();
            }
            else
            {
                MessageBox.Show("修改错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            DataRow row = SelectedUser();
            if (row == null)
            {
                return;
            }
            // Reset and delete identify the account by the tid of the selected row.
            if (new UserManageService().ResetUserPass(row["tid"].ToString()))
            {
                MessageBox.Show("密码已重置为 12345678", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("重置密码错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DataRow row = SelectedUser();
            // The || stops early: with no selection the confirmation is never shown, and only an
            // explicit Yes continues.
            if (row == null || MessageBox.Show("确定删除账户 " + row["username"] + " 吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            if (new UserManageService().RemoveUser(row["tid"].ToString()))
            {
                // Reloading rebinds the grid, and the edit panel then follows the new current row
                // through SelectionChanged.
                LoadUsers();
            }
            else
            {
                MessageBox.Show("删除错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
