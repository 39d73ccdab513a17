// Stand-in for the maker's message box base: a small WinForms dialog with an icon, the message and a row of
// buttons; ShowDialog answers the button pressed, or the given close answer when the box is closed otherwise.
using System.Drawing;
using System.Windows.Forms;

namespace DSUtilities.CustomMessageBox
{
    public abstract class MsgBox : Form
    {
        private readonly CustomDialogResult _closeResult;
        private CustomDialogResult _result;

        protected MsgBox(string message, string caption, MessageBoxIcon icon, CustomDialogResult closeResult, params CustomDialogResult[] buttons)
        {
            _closeResult = closeResult;
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);

            var layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, RowCount = 2 };
            Icon image = GetIcon(icon);
            if (image != null)
            {
                layout.Controls.Add(new PictureBox { Image = image.ToBitmap(), Size = image.Size, Margin = new Padding(0, 0, 12, 12) }, 0, 0);
            }
            layout.Controls.Add(new Label { Text = message, AutoSize = true, MaximumSize = new Size(400, 0), Margin = new Padding(0, 0, 0, 12) }, 1, 0);

            var buttonRow = new FlowLayoutPanel { AutoSize = true, Anchor = AnchorStyles.Right, Margin = Padding.Empty };
            foreach (CustomDialogResult answer in buttons)
            {
                var button = new Button { Text = answer.ToString() };
                button.Click += (sender, e) =>
                {
                    _result = answer;
                    DialogResult = DialogResult.OK;
                };
                buttonRow.Controls.Add(button);
                if (AcceptButton == null)
                {
                    AcceptButton = button;
                }
                if (answer == closeResult)
                {
                    CancelButton = button;
                }
            }
            layout.Controls.Add(buttonRow, 0, 1);
            layout.SetColumnSpan(buttonRow, 2);
            Controls.Add(layout);
        }

        public new CustomDialogResult ShowDialog()
        {
            _result = _closeResult;
            base.ShowDialog();
            return _result;
        }

        private static Icon GetIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error:
                    return SystemIcons.Error;
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                case MessageBoxIcon.Warning:
                    return SystemIcons.Warning;
                case MessageBoxIcon.Information:
                    return SystemIcons.Information;
                default:
                    return null;
            }
        }
    }
}
