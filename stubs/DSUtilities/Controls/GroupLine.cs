// Stand-in for the maker's group separator line: draws a horizontal line in LineColor across its width.
// The theme and theme file are kept but not drawn differently.
using System.Drawing;
using System.Windows.Forms;
using DSUtilities.Controls.Themes;

namespace DSUtilities.Controls
{
    public class GroupLine : Control
    {
        private Color _lineColor = SystemColors.ControlDark;

        public GroupLine()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public string CustomXmlPath { get; set; }

        public ControlsTheme SelectedTheme { get; set; }

        public Color LineColor
        {
            get { return _lineColor; }
            set
            {
                _lineColor = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = Height / 2;
            using (var pen = new Pen(_lineColor))
            {
                e.Graphics.DrawLine(pen, 0, y, Width, y);
            }
        }
    }
}
