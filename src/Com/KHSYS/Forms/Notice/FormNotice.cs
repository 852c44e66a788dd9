/*
 * Loads the matching kh_notice rows into a TableGrid using a parameterized where clause. In edit
 * mode it writes grid changes back with SaveTable. stype, smainkey and act are public fields read
 * in the Load handler, so a caller must set them between construction and showing the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ALNOVIK.AppDefine.Forms;

namespace Com.KHSYS.Forms.Notice
{
    /// <summary>
    /// 通知列表: 类型 stype、关联编号 smainkey 的通知; act 为 "edit" 时可修改并保存
    /// </summary>
    public class FormNotice : Form
    {
        public string stype = "";
        public string smainkey = "";
        public string act = "";

        internal TableGrid gridNotice = new TableGrid();
        internal Button btnSave = new Button();

        public FormNotice()
        {
            this.Text = "通知";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new System.Drawing.Size(640, 400);
            this.btnSave.Text = "保存";
            this.btnSave.Dock = DockStyle.Bottom;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.Controls.Add(this.gridNotice);
            this.Controls.Add(this.btnSave);
            this.Load += new EventHandler(this.FormNotice_Load);
        }

        private void FormNotice_Load(object sender, EventArgs e)
        {
            bool edit = this.act == "edit";
            // Read-only mode also blocks deletion and hides the save button. Rows cannot be added
            // in either mode.
            this.gridNotice.ReadOnly = !edit;
            this.gridNotice.AllowUserToAddRows = false;
            this.gridNotice.AllowUserToDeleteRows = edit;
            this.btnSave.Visible = edit;
            Dictionary<string, object> p = new Dictionary<string, object>();
            p["ntype"] = this.stype;
            p["mainkey"] = this.smainkey;
            // The values are passed as the @ntype and @mainkey parameters, not joined into the SQL
            // text. Rows are ordered by notice date, with tid as the tie-breaker for equal dates.
            this.gridNotice.LoadTable("kh_notice", "where ntype = @ntype and mainkey = @mainkey order by noticedate, tid", p, true);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            this.gridNotice.SaveTable();
            // The dialog closes with OK after SaveTable; no result from the save is checked.
            this.DialogResult = DialogResult.OK;
        }
    }
}
