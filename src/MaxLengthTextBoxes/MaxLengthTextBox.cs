/*
 * Text box that shows a shared balloon tip when typing or pasting would exceed MaxLength. Handlers
 * are attached in OnInitialized and detached in Dispose. When focus leaves, the text is trimmed
 * and the tip is closed.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FtpTransferCore.UiControls;

namespace MaxLengthTextBoxes
{
    internal class MaxLengthTextBox : TextBox, IDisposable
    {
        /// <summary>
        /// Static, so one tip is shared by every instance and moved to whichever box last hit its
        /// limit.
        /// </summary>
        private static readonly BalloonToolTip MaxLengthToolTip = new BalloonToolTip();

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);

            PreviewTextInput += MaxLengthTextBox_PreviewTextInput;
            System.Windows.DataObject.AddPastingHandler(this, MaxLengthTextBox_Pasting);
            LostFocus += MaxLengthTextBox_LostFocus;
        }

        private void MaxLengthTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            EnabledExtendedToolTip();
        }

        private void EnabledExtendedToolTip()
        {
            // Close first so a tip opened by another box or an earlier keystroke does not linger.
            MaxLengthToolTip.IsOpen = false;

            if (IsMaxLengthReached())
            {
                ShowToolTipForMaxlengthLimit();
            }
        }

        private bool IsMaxLengthReached()
        {
            // Selected text will be replaced by the input, so it does not count; with 10 of
            // MaxLength 10 typed and 3 selected, 7 < 10 and no tip is shown.
            var currentTextLength = Text.Length - SelectionLength;
            return currentTextLength >= MaxLength;
        }

        private void ShowToolTipForMaxlengthLimit()
        {
            var message = string.Format(AlneVan.StringResources.Strings.MaximumCharactersAreAllowed, MaxLength);
            ShowExtendedToolTip(message, AlneVan.StringResources.Strings.MaximumLengthHasBeenReached);
        }

        private void ShowExtendedToolTip(string message, string header)
        {
            MaxLengthToolTip.Message = message;
            MaxLengthToolTip.HeaderText = header;
            MaxLengthToolTip.PlacementTarget = this;
            // Shift the tip a quarter of the box's width to the right of its placement.
            MaxLengthToolTip.HorizontalOffset = ActualWidth/4;
            MaxLengthToolTip.IsOpen = true;
        }

        private void MaxLengthTextBox_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            // The check uses the text before the paste, not the length of the pasted data.
            EnabledExtendedToolTip();
        }

        private void MaxLengthTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            Text = Text.Trim();
            MaxLengthToolTip.IsOpen = false;
        }

        public void Dispose()
        {
            PreviewTextInput -= MaxLengthTextBox_PreviewTextInput;
            System.Windows.DataObject.RemovePastingHandler(this, MaxLengthTextBox_Pasting);
            LostFocus -= MaxLengthTextBox_LostFocus;
        }
    }
}
