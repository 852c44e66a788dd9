using System;
using System.Data;
using System.Windows.Forms;
using ALNOVIK.TService.AppCode.Rule;

namespace Com.App.Patch.Forms.ReportPrint
{
    /// <summary>
    /// 打印模板: 单据 cur_receipt 的表头与表尾文字, 编辑后保存到 print_template;
    /// cur_tabindex 为打开时显示的页
    /// </summary>
    public class FormPrintTemplete : Form
    {
        public int cur_tabindex = 0;
        public string cur_receipt = "";
        internal TabControl tabs = new TabControl();
        internal TextBox txtHeader = new TextBox();
        internal TextBox txtFooter = new TextBox();
        internal Button btnSave = new Button();

        public FormPrintTemplete()
        {
            Width = 480;
            Height = 360;
            StartPosition = FormStartPosition.CenterParent;
            tabs.Dock = DockStyle.Fill;
            foreach (object[] page in new object[][] { new object[] { "表头", txtHeader }, new object[] { "表尾", txtFooter } })
            {
                TabPage tab = new TabPage((string)page[0]);
                TextBox box = (TextBox)page[1];
                box.Multiline = true;
                box.AcceptsReturn = true;
                box.ScrollBars = ScrollBars.Vertical;
                box.Dock = DockStyle.Fill;
                tab.Controls.Add(box);
                tabs.TabPages.Add(tab);
            }
            FlowLayoutPanel bar = new FlowLayoutPanel();
            bar.Dock = DockStyle.Bottom;
            bar.Height = 36;
            bar.FlowDirection = FlowDirection.RightToLeft;
            btnSave.Text = "保存";
            btnSave.Click += new EventHandler(btnSave_Click);
            bar.Controls.Add(btnSave);
            Controls.Add(tabs);
            Controls.Add(bar);
            Load += new EventHandler(FormPrintTemplete_Load);
        }

        private void FormPrintTemplete_Load(object sender, EventArgs e)
        {
            Text = "打印模板 - " + cur_receipt;
            if (cur_tabindex >= 0 && cur_tabindex < tabs.TabCount)
            {
                tabs.SelectedIndex = cur_tabindex;
            }
            BusinessRule rule = new BusinessRule();
            rule.Function = "FormPrintTemplete.GetTemplate";
            rule.JsonData = rule.ObjectToJson(new { receipt = cur_receipt });
            DataTable dt = rule.SearchList();
            if (dt != null && dt.Rows.Count > 0)
            {
                txtHeader.Text = dt.Rows[0]["header"].ToString();
                txtFooter.Text = dt.Rows[0]["footer"].ToString();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            BusinessRule rule = new BusinessRule();
            rule.Function = "FormPrintTemplete.SaveTemplate";
            rule.JsonData = rule.ObjectToJson(new { receipt = cur_receipt, header = txtHeader.Text, footer = txtFooter.Text });
            if (rule.ExecuteDatabase() > 0)
            {
                MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("保存错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
