/*
 * Stacks a masked WPF password box and a plain text box in the same grid cell and shows only one
 * of them at a time. Password reads from whichever box is shown and writes to both. ShowPassword
 * copies the text across and swaps their visibility. Each inner box's change handler raises
 * TextChanged only while that box is the shown one.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace FtpTransferCore.UiControls.TextBoxes
{
    /// <summary>
    /// A password field that shows its text masked, or in clear when ShowPassword is set.
    /// </summary>
    public class PasswordBox : UserControl
    {
        /// <summary>
        /// Fully qualified because this class has the same name as the WPF control it wraps.
        /// </summary>
        private readonly System.Windows.Controls.PasswordBox _maskedBox = new System.Windows.Controls.PasswordBox();
        private readonly TextBox _clearBox = new TextBox { Visibility = Visibility.Collapsed };
        private bool _showPassword;

        public event EventHandler TextChanged;

        public PasswordBox()
        {
            Grid grid = new Grid();
            grid.Children.Add(_maskedBox);
            grid.Children.Add(_clearBox);
            Content = grid;
            // The lambdas read _showPassword when the event fires, not when they are attached, so
            // the same handlers stay correct after every switch.
            _maskedBox.PasswordChanged += (sender, e) => OnBoxChanged(!_showPassword);
            _clearBox.TextChanged += (sender, e) => OnBoxChanged(_showPassword);
        }

        public string Password
        {
            get { return _showPassword ? _clearBox.Text : _maskedBox.Password; }
            set
            {
                // Writing both keeps them equal. The shown box raises TextChanged at most once and
                // the hidden box not at all.
                _maskedBox.Password = value;
                _clearBox.Text = value;
            }
        }

        public bool ShowPassword
        {
            get { return _showPassword; }
            set
            {
                // Copies into the box about to show while it is hidden, so no TextChanged is raised.
                if (value)
                {
                    _clearBox.Text = _maskedBox.Password;
                }
                else
                {
                    _maskedBox.Password = _clearBox.Text;
                }
                _showPassword = value;
                _clearBox.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                _maskedBox.Visibility = value ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        public void SelectAll()
        {
            if (_showPassword)
            {
                _clearBox.Focus();
                _clearBox.SelectAll();
            }
            else
            {
                _maskedBox.Focus();
                _maskedBox.SelectAll();
            }
        }

        private void OnBoxChanged(bool isShownBox)
        {
            if (isShownBox)
            {
                EventHandler handler = TextChanged;
                if (handler != null) handler(this, EventArgs.Empty);
            }
        }
    }
}
