// Stand-in for DevComponents DotNetBar (a commercial Windows Forms control library that no registry
// serves). Only what frmManage names: ExpandablePanel (a panel with a title bar that collapses to the
// bar and expands back, raising ExpandedChanged whether the title is clicked or Expanded is set),
// ExpandedChangeEventArgs and ButtonItem. The namespaces DevComponents.AdvTree and
// DevComponents.DotNetBar.Controls are only named by usings, so they are declared empty.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ExpandedChangeEventArgs : EventArgs
    {
    }

    public class ButtonItem : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class ExpandablePanel : Panel
    {
        private const int TitleHeight = 26;
        private bool expanded = true;
        private int expandedHeight;
        private string titleText = "";

        public event EventHandler<ExpandedChangeEventArgs> ExpandedChanged;

        public ExpandablePanel()
        {
            // Docked children (the tree) start under the title bar.
            Padding = new Padding(0, TitleHeight, 0, 0);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public string TitleText
        {
            get { return titleText; }
            set { titleText = value; Invalidate(); }
        }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (value == expanded)
                {
                    return;
                }
                if (!value)
                {
                    expandedHeight = Height;
                }
                expanded = value;
                Height = value ? expandedHeight : TitleHeight;
                Invalidate();
                if (ExpandedChanged != null)
                {
                    ExpandedChanged(this, new ExpandedChangeEventArgs());
                }
            }
        }

        // While collapsed, a height set from outside is kept as the height to expand to.
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (!expanded && height != TitleHeight)
            {
                expandedHeight = height;
                height = TitleHeight;
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left && e.Y < TitleHeight)
            {
                Expanded = !Expanded;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle bar = new Rectangle(0, 0, Width - 1, TitleHeight - 1);
            using (Brush back = new SolidBrush(Color.FromArgb(214, 227, 242)))
            {
                e.Graphics.FillRectangle(back, bar);
            }
            e.Graphics.DrawRectangle(SystemPens.ControlDark, bar);
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, titleText, bold, new Rectangle(6, 0, Width - 30, TitleHeight), Color.Navy, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            TextRenderer.DrawText(e.Graphics, expanded ? "︽" : "︾", Font, new Rectangle(Width - 24, 0, 20, TitleHeight), Color.Navy, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }
    }
}

namespace DevComponents.AdvTree
{
}

namespace DevComponents.DotNetBar.Controls
{
}
