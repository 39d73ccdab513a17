/*
 * Builds a popup whose content is a bordered, padded box in the system tooltip colour, holding a
 * bold header above a plain message line. HeaderText and Message read and write the two text
 * blocks directly, so setting either while the popup is open changes what is shown at once.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace FtpTransferCore.UiControls
{
    /// <summary>
    /// A popup below its PlacementTarget with a bold header line and a message.
    /// </summary>
    public class BalloonToolTip : Popup
    {
        private readonly TextBlock _header = new TextBlock { FontWeight = FontWeights.Bold };
        private readonly TextBlock _message = new TextBlock();

        public BalloonToolTip()
        {
            Placement = PlacementMode.Bottom;
            // A StackPanel stacks its children in the order they are added, so the header sits
            // above the message.
            StackPanel panel = new StackPanel();
            panel.Children.Add(_header);
            panel.Children.Add(_message);
            Child = new Border
            {
                Background = SystemColors.InfoBrush,
                BorderBrush = Brushes.Gray,
                BorderThickness = new Thickness(1),
                Padding = new Thickness(6),
                Child = panel
            };
        }

        public string HeaderText
        {
            get { return _header.Text; }
            set { _header.Text = value; }
        }

        public string Message
        {
            get { return _message.Text; }
            set { _message.Text = value; }
        }
    }
}
