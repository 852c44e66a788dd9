using System;
using System.Windows.Forms;
using ALNOVIK.AppCommons;
using ALNOVIK.TService.AppCode.Rule;

namespace Com.App.Patch.Forms.JXCSystem
{
    /// <summary>
    /// 新增配件: 编号、名称、规格、单位、单价、备注, 保存到配件表 jxc_part
    /// </summary>
    public class FormAddPart : Form
    {
        /// <summary>打开方式 (调用者给出)</summary>
        public string act = "";
        internal TextBox txtPartNo = new TextBox();
        internal TextBox txtPartName = new TextBox();
        internal TextBox txtSpec = new TextBox();
        internal TextBox txtUnit = new TextBox();
        internal TextBox txtPrice = new TextBox();
        internal TextBox txtMemo = new TextBox();
        internal Button btnSave = new Button();

        public FormAddPart()
        {
            Text = "新增配件";
            Width = 330;
            Height = 300;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            int y = 15;
            foreach (object[] row in new object[][]
            {
                new object[] { "编号", txtPartNo }, new object[] { "名称", txtPartName }, new object[] { "规格", txtSpec },
                new object[] { "单位", txtUnit }, new object[] { "单价", txtPrice }, new object[] { "备注", txtMemo }
            })
            {
                Controls.Add(new Label { Text = (string)row[0], Left = 15, Top = y + 3, Width = 60 });
                ((TextBox)row[1]).SetBounds(80, y, 210, 22);
                Controls.Add((TextBox)row[1]);
                y += 32;
            }
            btnSave.Text = "保存";
            btnSave.SetBounds(210, y + 4, 80, 26);
            btnSave.Click += new EventHandler(btnSave_Click);
            Controls.Add(btnSave);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtPartName.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入配件名称", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            BusinessRule rule = new BusinessRule();
            rule.Function = "FormAddPart.AddPart";
            rule.JsonData = rule.ObjectToJson(new
            {
                partno = txtPartNo.Text.Trim(),
                partname = txtPartName.Text.Trim(),
                spec = txtSpec.Text.Trim(),
                unit = txtUnit.Text.Trim(),
                price = txtPrice.Text.Trim(),
                memo = txtMemo.Text.Trim(),
                memberid = FunctionParam.Memberid,
                username = FunctionParam.UserName
            });
            if (rule.ExecuteDatabase() > 0)
            {
                MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("保存错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
