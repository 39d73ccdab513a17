/*
 * Time entry for hours and minutes, built from two text boxes driven by step buttons, arrow keys
 * and the mouse wheel. ActiveTextbox records which box the last focus, typing or wheel action
 * touched, and each increment, decrement and range check works on that box, with hours wrapping at
 * 23 and minutes at 59. TimeTracker keeps the last time read while the active box had text, so an
 * emptied box can be refilled and Value can still be computed. Text changes refresh the tracker
 * and raise TimeChanged, and pasting is blocked so that only typed characters reach the boxes,
 * each one checked against the range.
 */
namespace AlneVan.ConnectionProfile.Schedule
{
    using System;

    public partial class TimePicker
    {
        /// <summary>
        /// The box that step actions and input checks target; it is assigned in the constructor
        /// before any text is written.
        /// </summary>
        private System.Windows.Controls.TextBox ActiveTextbox;

        /// <summary>
        /// Last time read while the active box was non-empty; it is zero until a text change
        /// updates it.
        /// </summary>
        private TimeSpan TimeTracker;

        public event EventHandler TimeChanged;

        public TimeSpan Value
        {
            get
            {
                return this.GetTimeSpan();
            }

            set
            {
                this.SetValue(value);
            }
        }

        /// <summary>
        /// Seconds come from the current clock rather than from the boxes, so two reads a second
        /// apart can differ; an empty box falls back to the tracker's matching part.
        /// </summary>
        private TimeSpan GetTimeSpan()
        {
            int hours = this.GetHour();
            int minutes = this.GetMinute();

            var time = DateTime.Now;

            return new TimeSpan(hours, minutes, time.Second);
        }

        private int GetHour()
        {
            if (string.IsNullOrEmpty(this.HoursTbx.Text))
            {
                return this.TimeTracker.Hours;
            }

            return Convert.ToInt32(this.HoursTbx.Text);
        }

        private int GetMinute()
        {
            if (string.IsNullOrEmpty(this.MinutesTbx.Text))
            {
                return this.TimeTracker.Minutes;
            }

            return Convert.ToInt32(this.MinutesTbx.Text);
        }

        /// <summary>
        /// Each part is formatted with two digits, e.g. 7:05 becomes "07" and "05"; days and
        /// seconds are not written.
        /// </summary>
        private void SetValue(TimeSpan value)
        {
            this.HoursTbx.Text = value.Hours.ToString("00");
            this.MinutesTbx.Text = value.Minutes.ToString("00");
        }

        public TimePicker()
        {
            this.InitializeComponent();

            System.Windows.DataObject.AddPastingHandler(this, OnPastingHandler);

            // ActiveTextbox is assigned before Value because writing the box texts can raise
            // text-change handlers such as TimeTrackerChanged, which read ActiveTextbox.Text.
            this.ActiveTextbox = this.MinutesTbx;
            this.Value = DateTime.Now.TimeOfDay;
        }

        /// <summary>
        /// Every paste is cancelled, so text arrives only through typing, which the
        /// PreviewTextInput handlers check.
        /// </summary>
        private static void OnPastingHandler(object sender, System.Windows.DataObjectPastingEventArgs e)
        {
            e.CancelCommand();
        }

        #region Increment/Decrement Time

        private void IncrementBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.IncrementTime();
        }

        /// <summary>
        /// An empty active box is refilled from TimeTracker first, so the step methods have digits
        /// to convert.
        /// </summary>
        private void IncrementTime()
        {
            if (string.IsNullOrWhiteSpace(this.ActiveTextbox.Text))
            {
                this.Value = this.TimeTracker;
            }

            if (object.ReferenceEquals(this.ActiveTextbox, this.HoursTbx))
            {
                this.IncrementHour();
            }
            else
            {
                this.IncrementMinute();
            }
        }

        /// <summary>
        /// Reads HoursTbx but writes through ActiveTextbox, so the hours box must be the active
        /// one; 23 wraps to 0.
        /// </summary>
        private void IncrementHour()
        {
            int hour = Convert.ToInt32(this.HoursTbx.Text);
            hour = hour + 1;
            if (hour > 23)
            {
                hour = 0;
            }

            this.SetTextboxValue(hour);
        }

        private void SetTextboxValue(int number)
        {
            this.ActiveTextbox.Text = number.ToString("00");
        }

        /// <summary>
        /// 59 wraps to 0, and the hour does not change.
        /// </summary>
        private void IncrementMinute()
        {
            int minute = Convert.ToInt32(this.MinutesTbx.Text);
            minute = minute + 1;
            if (minute > 59)
            {
                minute = 0;
            }

            this.SetTextboxValue(minute);
        }

        private void DecrementBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.DecrementTime();
        }

        private void DecrementTime()
        {
            if (string.IsNullOrWhiteSpace(this.ActiveTextbox.Text))
            {
                this.Value = this.TimeTracker;
            }

            if (object.ReferenceEquals(this.ActiveTextbox, this.HoursTbx))
            {
                this.DecrementHour();
            }
            else
            {
                this.DecrementMinute();
            }
        }

        /// <summary>
        /// 0 steps to -1 and wraps to 23; any value above 23 also resets to 23.
        /// </summary>
        private void DecrementHour()
        {
            int hour = Convert.ToInt32(this.HoursTbx.Text);
            hour = hour - 1;
            if (hour < 0 || hour > 23)
            {
                hour = 23;
            }

            this.SetTextboxValue(hour);
        }

        /// <summary>
        /// 0 wraps to 59, and the hour does not change.
        /// </summary>
        private void DecrementMinute()
        {
            int minute = Convert.ToInt32(this.MinutesTbx.Text);
            minute = minute - 1;
            if (minute < 0 || minute > 59)
            {
                minute = 59;
            }

            this.SetTextboxValue(minute);
        }

        #endregion

        #region Validate Textbox

        /// <summary>
        /// Left and Right move focus to the hours or minutes box; Up and Down step whichever box is
        /// active, the same way the buttons do.
        /// </summary>
        private void ValidateTbx_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Left)
            {
                this.HoursTbx.Focus();
            }

            if (e.Key == System.Windows.Input.Key.Right)
            {
                this.MinutesTbx.Focus();
            }

            if (e.Key == System.Windows.Input.Key.Up)
            {
                this.IncrementTime();
            }

            if (e.Key == System.Windows.Input.Key.Down)
            {
                this.DecrementTime();
            }
        }

        private void HoursTbx_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // The box is marked active before the check because NumberOutOfRange reads the limit
            // and the text from the active box; setting Handled drops the keystroke.
            this.ActiveTextbox = this.HoursTbx;
            if (this.NumberOutOfRange(e.Text))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Checks the text the box would hold after this input. A non-numeric result is rejected,
        /// as is a value outside 0 to 23 for hours or 0 to 59 for minutes; e.g. typing 7 after 5 in
        /// the hours box gives 57 and is rejected, while in the minutes box it is kept.
        /// </summary>
        private bool NumberOutOfRange(string inputedNumber)
        {
            string numberInTextbox = this.GetNumberInTextbox(inputedNumber);
            int minNumberAllowed = 0;
            int maxNumberAllowed = this.IsActiveTextboxHour() ? 23 : 59;

            int input;
            if (!int.TryParse(numberInTextbox, out input))
            {
                return true;
            }

            return input < minNumberAllowed || input > maxNumberAllowed;
        }

        /// <summary>
        /// When typing number in textbox. The inputed number should be injected at SelectionStart.
        /// </summary>
        /// <param name="inputedNumber">Number that was just inputed.</param>
        private string GetNumberInTextbox(string inputedNumber)
        {
            var activeTbx = this.ActiveTextbox;
            // Selected text is removed first because typing replaces it; e.g. "12" with the 1
            // selected and 2 typed gives "22".
            var textWithoutSelection = activeTbx.Text.Remove(activeTbx.SelectionStart, activeTbx.SelectionLength);
            return textWithoutSelection.Insert(activeTbx.SelectionStart, inputedNumber);
        }

        private bool IsActiveTextboxHour()
        {
            return object.ReferenceEquals(this.ActiveTextbox, this.HoursTbx);
        }

        private void MinutesTbx_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            this.ActiveTextbox = this.MinutesTbx;
            if (this.NumberOutOfRange(e.Text))
            {
                e.Handled = true;
            }
        }

        #endregion

        private void HoursMinutesTbx_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // The wheel's box becomes active; a negative delta decrements, and any other delta,
            // zero included, increments.
            this.ActiveTextbox = (System.Windows.Controls.TextBox)sender;
            if (e.Delta < 0)
            {
                this.DecrementTime();
            }
            else
            {
                this.IncrementTime();
            }
        }

        private void ValidateTbx_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            // An active box left blank is refilled from TimeTracker, so it shows the last time
            // again.
            if (string.IsNullOrWhiteSpace(this.ActiveTextbox.Text))
            {
                this.Value = this.TimeTracker;
            }
        }

        private void TimeTrackerChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // The tracker is updated only while the active box has text, so clearing a box keeps
            // the previous time; TimeChanged is still raised on every text change.
            if (!string.IsNullOrWhiteSpace(this.ActiveTextbox.Text))
            {
                this.TimeTracker = this.Value;
            }

            this.OnTimeChanged();
        }

        private void OnTimeChanged()
        {
            // Copying the handler to a local keeps a listener removed between the null check and
            // the call from causing a null invocation.
            var handler = this.TimeChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void HoursTbx_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            this.ActiveTextbox = this.HoursTbx;
        }

        private void MinutesTbx_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            this.ActiveTextbox = this.MinutesTbx;
        }
    }
}
