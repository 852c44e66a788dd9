// Stand-ins for the outside controls the forms use: Glass.GlassButton, CSharpWin.TabControlEx and
// BaseWinFrom.BaseForm.
using System.Drawing;
using System.Windows.Forms;

namespace Glass
{
    /// <summary>A button with a glow colour while the mouse is over it and an inner border.</summary>
    public class GlassButton : Button
    {
        bool hover;
        public Color GlowColor { get; set; } = Color.White;
        public Color InnerBorderColor { get; set; } = Color.Black;

        protected override void OnMouseEnter(System.EventArgs e)
        {
            hover = true;
            base.OnMouseEnter(e);
            Invalidate();
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            hover = false;
            base.OnMouseLeave(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(hover ? GlowColor : InnerBorderColor, 2))
            {
                e.Graphics.DrawRectangle(pen, 2, 2, Width - 5, Height - 5);
            }
        }
    }
}

namespace CSharpWin
{
    /// <summary>A tab control that draws its own tabs in its base, border and arrow colours.</summary>
    public class TabControlEx : TabControl
    {
        public Color ArrowColor { get; set; } = Color.Black;
        public Color BaseColor { get; set; } = Color.White;
        public Color BorderColor { get; set; } = Color.Gray;

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            Rectangle r = GetTabRect(e.Index);
            bool selected = e.Index == SelectedIndex;
            using (SolidBrush back = new SolidBrush(selected ? Color.White : BaseColor))
            using (Pen border = new Pen(BorderColor))
            using (SolidBrush text = new SolidBrush(ArrowColor))
            {
                e.Graphics.FillRectangle(back, r);
                e.Graphics.DrawRectangle(border, r.X, r.Y, r.Width - 1, r.Height - 1);
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(TabPages[e.Index].Text, Font, text, r, format);
            }
        }
    }
}

namespace BaseWinFrom
{
    /// <summary>A dialog frame whose content goes into contentPanel.</summary>
    public class BaseForm : Form
    {
        protected Panel contentPanel;

        public BaseForm()
        {
            contentPanel = new Panel();
            contentPanel.BackgroundImageLayout = ImageLayout.Stretch;
            Controls.Add(contentPanel);
        }
    }
}
