// Stand-in for the maker's themed dialog template: a WinForms Form with a heading on top of the control area and a
// command panel docked at the bottom. Laid out in code, so it needs no .resx; subclasses may ApplyResources on
// these controls and add their own to the two panels.
using System.Drawing;
using System.Windows.Forms;

namespace DSUtilities.Templates
{
    public class ThemedFormTemplate : Form
    {
        protected Label lblHeading;
        protected Panel pnlCommandArea;
        protected Panel pnlControlArea;

        public ThemedFormTemplate()
        {
            lblHeading = new Label
            {
                Name = "lblHeading",
                Dock = DockStyle.Top,
                Height = 32,
                Padding = new Padding(8, 0, 8, 0),
                TextAlign = ContentAlignment.MiddleLeft
            };
            lblHeading.Font = new Font(lblHeading.Font, FontStyle.Bold);
            pnlControlArea = new Panel { Name = "pnlControlArea", Dock = DockStyle.Fill };
            pnlControlArea.Controls.Add(lblHeading);
            pnlCommandArea = new Panel { Name = "pnlCommandArea", Dock = DockStyle.Bottom, Height = 44 };

            SuspendLayout();
            // The fill panel is added first so that it docks after the bottom panel.
            Controls.Add(pnlControlArea);
            Controls.Add(pnlCommandArea);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
