/*
 * Page that edits a one-time schedule: a date-time picker holds the start, and a checkbox, an
 * interval combo and a numeric box hold an execution time limit in hours or minutes. SetValuesOnUi
 * copies the first trigger of a WindowsTaskSchedule into these controls, and GetSchedule builds a
 * new WindowsTaskSchedule with one onetime trigger from them. The combo selection sets the numeric
 * box's Maximum (23 for hours, 59 for minutes) and decides how its value is read back as a
 * TimeSpan. When the numeric value steps past its bounds, the event handlers switch the combo
 * between hours and minutes, so the box rolls over instead of stopping.
 */
namespace AlneVan.ConnectionProfile.Schedule
{
    using System;
    using System.Linq;

    using Scheduler;

    using TransferProfiles;
    using TransferProfiles.Schedules;
    using TransferProfiles.TransferFilters;

    /// <summary>
    /// Interaction logic for OneTimeSchedulePage.xaml
    /// </summary>
    public partial class OneTimeSchedulePage : SchedulePage
    {
        public OneTimeSchedulePage()
        {
            this.InitializeComponent();

            // The start time defaults to one minute from now, so a fresh page begins with a future
            // time.
            this.DateTimePicker.DateTime = DateTime.Now.AddMinutes(1);
            this.IntervalCbo.RemoveDaysCboItem();

            // Maximum is set from the current combo selection before the default value is
            // assigned, so the default falls within the limit; each default equals its unit's
            // maximum.
            this.SetNudLimitForIntervalCbo();
            this.AssignNudDefaultValue();
        }

        private void AssignNudDefaultValue()
        {
            switch (this.IntervalCbo.SelectedItem)
            {
                case IntervalType.Hours:
                    this.IntervalNud.Value = 23;
                    break;
                case IntervalType.Minutes:
                    this.IntervalNud.Value = 59;
                    break;
            }
        }

        /// <summary>
        /// A past start time is not rejected: it is moved to one minute from now and success is
        /// still reported, so this always returns true.
        /// </summary>
        public override bool Validate()
        {
            if (this.DateTimePicker.DateTime < DateTime.Now)
            {
                this.DateTimePicker.DateTime = DateTime.Now.AddMinutes(1);
            }

            return true;
        }

        public override void SetValuesOnUi(ITransferSchedule schedule)
        {
            // The cast means any other ITransferSchedule throws InvalidCastException, and the
            // schedule needs at least one trigger because First throws on an empty list.
            var onetimeSchedule = (WindowsTaskSchedule)schedule;
            this.DateTimePicker.DateTime = GetDateTime(onetimeSchedule);
            this.SetExecutionLimitValuesOnUi(onetimeSchedule);
        }

        private void SetExecutionLimitValuesOnUi(WindowsTaskSchedule schedule)
        {
            // Only the first trigger is read, and it must be a OneTime or the cast throws.
            var onetimeTrigger = (OneTime)schedule.Triggers.First();

            this.ExecutionLimitCbx.IsChecked = onetimeTrigger.EnableExecutionTimeLimit;

            var executionLimit = onetimeTrigger.ExecutionTimeLimit;

            // IntervalCbo selectionChanged event includes code to set the nud value limit, So I don't need to set NUD here.
            if (executionLimit.Hours != 0)
            {
                // A limit with a non-zero hours component is loaded as index 0 with the hours,
                // otherwise as index 1 with the minutes; e.g. 2:00 gives index 0 and 2, while 0:45
                // gives index 1 and 45.
                this.IntervalCbo.SelectedIndex = 0;
                this.IntervalNud.Value = executionLimit.Hours;
            }
            else
            {
                this.IntervalCbo.SelectedIndex = 1;
                this.IntervalNud.Value = executionLimit.Minutes;
            }
        }

        private static DateTime GetDateTime(WindowsTaskSchedule schedule)
        {
            var onetimeTrigger = (OneTime)schedule.Triggers.First();
            return onetimeTrigger.StartDateTime;
        }

        /// <summary>
        /// Each call builds a new schedule that holds exactly one trigger and is marked
        /// ScheduleType.Onetime.
        /// </summary>
        public override ITransferSchedule GetSchedule()
        {
            var schedule = new WindowsTaskSchedule();
            schedule.Triggers.Add(this.GetTrigger());
            schedule.ScheduleType = ScheduleType.Onetime;

            return schedule;
        }

        private static bool IsChecked(CheckBoxEx checkBox)
        {
            // A null (indeterminate) IsChecked counts as unchecked.
            return checkBox.IsChecked != null && checkBox.IsChecked.Value;
        }

        private Trigger GetTrigger()
        {
            Trigger trigger = TriggerFactory.Instance.GetOnetimeTrigger();
            trigger.StartDateTime = this.DateTimePicker.DateTime;
            trigger.EnableExecutionTimeLimit = IsChecked(this.ExecutionLimitCbx);
            // The time limit is copied even when the checkbox is off; only
            // EnableExecutionTimeLimit says whether the limit applies.
            trigger.ExecutionTimeLimit = this.GetExecutionTimeLimit();

            return trigger;
        }

        /// <summary>
        /// The numeric value is read in the unit the combo shows: Hours with 5 gives 05:00:00, and
        /// anything else is read as minutes, so Minutes with 30 gives 00:30:00.
        /// </summary>
        private TimeSpan GetExecutionTimeLimit()
        {
            if (this.IntervalCbo.SelectedItem == IntervalType.Hours)
            {
                return new TimeSpan(this.IntervalNud.Value, 0, 0);
            }

            return new TimeSpan(0, this.IntervalNud.Value, 0);
        }

        #region Event Handlers

        /// <summary>
        /// The value is rolled into the other unit when it leaves the box's range; each change
        /// method first checks the selected unit, so a move out of range that has no neighbouring
        /// unit does nothing.
        /// </summary>
        private void IntervalNud_ValueChanged(object sender, EventArgs e)
        {
            if (this.NudValueOutOfAllowedRangeUnderMin())
            {
                this.ChangeIntervalCboFromHoursToMin();
            }
            else if (this.NudValueOutOfAllowedRangeOverMax())
            {
                this.ChangeIntervalCboFromMinToHours();
            }
        }

        private bool NudValueOutOfAllowedRangeUnderMin()
        {
            return this.IntervalNud.Value < this.IntervalNud.Minimum;
        }

        /// <summary>
        /// This works only from Hours: dropping below the minimum selects Minutes and fills the box
        /// with whatever Maximum holds at that moment.
        /// </summary>
        private void ChangeIntervalCboFromHoursToMin()
        {
            if (this.IntervalCbo.SelectedItem != IntervalType.Hours)
            {
                return;
            }

            this.IntervalCbo.SelectedItem = IntervalType.Minutes;
            this.IntervalNud.Value = this.IntervalNud.Maximum;
        }

        private bool NudValueOutOfAllowedRangeOverMax()
        {
            return this.IntervalNud.Value > this.IntervalNud.Maximum;
        }

        /// <summary>
        /// This works only from Minutes: e.g. 59 stepped to 60 exceeds Maximum 59, so Hours is
        /// selected and the value becomes 1.
        /// </summary>
        private void ChangeIntervalCboFromMinToHours()
        {
            if (this.IntervalCbo.SelectedItem != IntervalType.Minutes)
            {
                return;
            }

            this.IntervalCbo.SelectedItem = IntervalType.Hours;
            // 60 minutes becomes 1 hour.
            this.IntervalNud.Value = 1;
        }

        /// <summary>
        /// Keeps Maximum matched to the unit whenever the selection changes, which
        /// SetExecutionLimitValuesOnUi relies on; any other item leaves Maximum unchanged.
        /// </summary>
        private void IntervalCbo_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            switch (this.IntervalCbo.SelectedItem)
            {
                case IntervalType.Hours:
                    this.IntervalNud.Maximum = 23;
                    break;
                case IntervalType.Minutes:
                    this.IntervalNud.Maximum = 59;
                    break;
            }

            this.SetNudLimitForIntervalCbo();
        }

        /// <summary>
        /// Uses the same mapping as the selection handler, 23 for hours and 59 for minutes; the
        /// constructor calls it directly.
        /// </summary>
        private void SetNudLimitForIntervalCbo()
        {
            switch (this.IntervalCbo.SelectedItem)
            {
                case IntervalType.Hours:
                    this.IntervalNud.Maximum = 23;
                    break;
                case IntervalType.Minutes:
                    this.IntervalNud.Maximum = 59;
                    break;
            }
        }

        #endregion
    }
}
