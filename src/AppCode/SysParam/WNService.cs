using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ALNOVIK.AppCommons;
using ALNOVIK.TService.AppCode.Rule;

namespace RaldeRa.AppCode.SysParam
{
    /// <summary>
    /// 主工具栏的模块组
    /// </summary>
    public class WNService : BusinessRule
    {
        /// <summary>
        /// 在工具栏首页按钮之后加入该类别的每个模块组按钮(Tag 为组内模块编码, 逗号分隔), 最后加入电话按钮
        /// </summary>
        /// <param name="toolStrip">工具栏</param>
        /// <param name="type">模块组类别</param>
        /// <param name="groupClick">模块组按钮的点击事件</param>
        /// <param name="telClick">电话按钮的点击事件</param>
        public void Bind_WNGroup(ToolStrip toolStrip, int type, EventHandler groupClick, EventHandler telClick)
        {
            this.Function = "WNService.Bind_WNGroup";
            this.JsonData = this.ObjectToJson(new { wntype = type });
            DataTable dt = this.SearchList();
            int index = Math.Min(1, toolStrip.Items.Count);
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    ToolStripButton button = NewButton(row["groupname"].ToString(), row["groupimage"].ToString());
                    button.Tag = row["groupcodes"].ToString().Replace(" ", "");
                    button.Click += groupClick;
                    toolStrip.Items.Insert(index++, button);
                }
                dt.Dispose();
            }
            ToolStripButton tel = NewButton("电话", "");
            tel.Click += telClick;
            toolStrip.Items.Insert(index, tel);
        }

        /// <summary>
        /// 与首页按钮同样式的按钮: 图片(运行目录下的文件, 可无)在文字上方
        /// </summary>
        private ToolStripButton NewButton(string text, string image)
        {
            ToolStripButton button = new ToolStripButton();
            button.Text = text;
            button.ForeColor = Color.Black;
            button.ImageTransparentColor = Color.Magenta;
            button.Padding = new Padding(0, 3, 0, 3);
            button.Size = new Size(58, 76);
            button.TextImageRelation = TextImageRelation.ImageAboveText;
            string path = Path.Combine(FunctionParam.AppPath, image);
            if (image.Length > 0 && File.Exists(path))
            {
                button.Image = Image.FromFile(path);
            }
            return button;
        }
    }
}
