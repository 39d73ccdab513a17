/*
 * Edits a daily transfer schedule by converting between a WindowsTaskSchedule holding one Daily
 * trigger and the page's controls. An interval in days becomes a non-repeating trigger every N
 * days, while hours or minutes become a trigger every day that repeats every N minutes within that
 * day. The field _scheduleType is written while the trigger is built and read afterwards by
 * GetSchedule. Value-changed handlers move the interval and execution-limit counts to an adjacent
 * unit when a value leaves its range. Validation marks faulty controls through _errorProvider, and
 * those marks are cleared when values change or the page is hidden or disabled.
 */
using System;
using System.Linq;
using System.Windows;
using AlneVan.Resources;
using AlneVan.StringResources;
using DSUtilities.Controls.WPF;
using Scheduler;
using Trigger = Scheduler.Trigger;
using TransferProfiles.Schedules;
using TransferProfiles.TransferFilters;

namespace AlneVan.ConnectionProfile.Schedule
{
    /// <summary>
    /// Interaction logic for DailySchedulePage.xaml
    /// </summary>
    public partial class DailySchedulePage
    {
        /// <summary>
        /// Holds error marks on ExpireDateTime and StartDtp; every Validate call starts by clearing
        /// all of them.
        /// </summary>
        private readonly IErrorProvider _errorProvider = new ErrorProvider();
        /// <summary>
        /// Written by GetDayTrigger as Daily, then overwritten by GetHoursTrigger or
        /// GetMinutesTrigger, so it reflects the last trigger that was built.
        /// </summary>
        private ScheduleType _scheduleType;

        /// <summary>
        /// An indeterminate (null) check state reads as unchecked.
        /// </summary>
        private bool IsExpireChecked
        {
            get { return ExpireCbx.IsChecked.HasValue && ExpireCbx.IsChecked.Value; }
            set { ExpireCbx.IsChecked = value; }
        }

        public DailySchedulePage()
        {
            InitializeComponent();
            // Starting one minute ahead lets a fresh page pass the start-not-in-past test in
            // StartAndExpireDateTimeValidation.
            StartDtp.DateTime = DateTime.Now.AddMinutes(1);
            // After this the execution-limit unit can only be hours or minutes, and
            // GetExecutionTimeLimit treats anything other than Hours as minutes.
            ExecutionIntervalCbo.RemoveDaysCboItem();
            SetDaysIntervalMaximum();
            SetDefaultExecutionInterval();
            // Applies the 23 or 59 maximum for the initial execution unit, the same as a user's
            // change of unit would.
            ExecutionIntervalCbo_OnSelectionChanged();
        }

        /// <summary>
        /// Defaults the execution limit to the largest count its unit allows.
        /// </summary>
        private void SetDefaultExecutionInterval()
        {
            switch (ExecutionIntervalCbo.SelectedItem)
            {
                case IntervalType.Hours:
                    ExecutionIntervalNud.Value = 23;
                    return;
                case IntervalType.Minutes:
                    ExecutionIntervalNud.Value = 59;
                    return;
            }
        }

        private void SetDaysIntervalMaximum()
        {
            // A start date in a leap year gives 366, otherwise 365.
            IntervalNud.Maximum = DateTime.IsLeapYear(StartDtp.DateTime.Year) ? 366 : 365;
        }

        /// <summary>
        /// The interval unit is chosen before the count because IntervalCbo_SelectionChanged, when
        /// raised, resets the count to 1 and applies the new unit's maximum.
        /// </summary>
        public override void SetValuesOnUi(ITransferSchedule schedule)
        {
            var trigger = GetTriggerFromSchedule(schedule);
            StartDtp.DateTime = trigger.StartDateTime;

            IsExpireChecked = trigger.EnableExpireDate;
            ExpireDateTime.Value = trigger.ExpireDateTime;

            // Repeat off means a plain every-N-days trigger; repeat on with 60 or more minutes
            // shows as hours, otherwise as minutes.
            if (IsNotScheduleRecur(trigger))
            {
                IntervalCbo.SelectedItem = IntervalType.Days;
                IntervalNud.Value = trigger.RecurEveryNDays;
            }
            else if (IsHours(trigger))
            {
                IntervalCbo.SelectedItem = IntervalType.Hours;
                // For example, RepeatEveryNMinute 180 shows as 3 hours.
                IntervalNud.Value = trigger.RepeatEveryNMinute / 60;
            }
            else
            {
                IntervalCbo.SelectedItem = IntervalType.Minutes;
                IntervalNud.Value = trigger.RepeatEveryNMinute;
            }

            ExecutionLimitCbx.IsChecked = trigger.EnableExecutionTimeLimit;
            SetExecutionIntervalOnUi(trigger.ExecutionTimeLimit);
        }

        /// <summary>
        /// Only the Hours and Minutes components are read, so a limit of 2 h 30 min shows as 2
        /// hours.
        /// </summary>
        private void SetExecutionIntervalOnUi(TimeSpan executionTimeLimit)
        {
            if (executionTimeLimit.Hours != 0)
            {
                ExecutionIntervalCbo.SelectedIndex = 0;
                ExecutionIntervalNud.Value = executionTimeLimit.Hours;
            }
            else
            {
                ExecutionIntervalCbo.SelectedIndex = 1;
                ExecutionIntervalNud.Value = executionTimeLimit.Minutes;
            }
        }

        /// <summary>
        /// The cast throws when the schedule is not a WindowsTaskSchedule or its first trigger is
        /// not Daily, and First throws on an empty trigger list.
        /// </summary>
        private static Daily GetTriggerFromSchedule(ITransferSchedule schedule)
        {
            var windowsTaskSchedule = (WindowsTaskSchedule)schedule;
            return (Daily)windowsTaskSchedule.Triggers.First();
        }

        private static bool IsNotScheduleRecur(Trigger trigger)
        {
            return !trigger.EnableRepeat;
        }

        private static bool IsHours(Trigger trigger)
        {
            // Sixty minutes is the point where a repeat is shown as a count of hours.
            return trigger.RepeatEveryNMinute >= 60;
        }

        /// <summary>
        /// Without an expire date the page is always valid; otherwise &amp;&amp; stops at the first
        /// failing check, so only one error is marked.
        /// </summary>
        public override bool Validate()
        {
            _errorProvider.ClearAll();
            if (!IsExpireChecked) return true;

            return IsValidExpireDatetimeDuration() && IsValidStartAndExpireDateTime();
        }

        /// <summary>
        /// If the input check fails, the mark says the expire time must follow the current time; if
        /// it passes but the expire time is not after the start, the mark says it must follow the
        /// start.
        /// </summary>
        private bool IsValidExpireDatetimeDuration()
        {
            if (IsValidExpireDatetimeDurationInput())
            {
                if (ExpireDateTime.Value > StartDtp.DateTime) return true;

                _errorProvider.SetError(ExpireDateTime, Strings.ExpireDateTimeMustBeGreaterThanStartDateTime);
                return false;
            }

            _errorProvider.SetError(ExpireDateTime, Strings.ExpireDateTimeMustBeGreaterThanCurrentSystemDateTime);
            return false;
        }

        private bool IsValidExpireDatetimeDurationInput()
        {
            return !IsExpireChecked || ExpireDateTime.IsValidExpireDateTime();
        }

        private bool IsValidStartAndExpireDateTime()
        {
            if (StartAndExpireDateTimeValidation()) return true;

            _errorProvider.SetError(StartDtp, Strings.ScheduleWillNotRunInvalidSelectionOfStartDateAndTime);
            return false;
        }

        private bool StartAndExpireDateTimeValidation()
        {
            // A past start is accepted only when expiry falls after start plus one interval, so at
            // least one run remains; for example, a start yesterday at 10:00 with a 1-day interval
            // needs expiry after today at 10:00.
            return StartDtp.DateTime >= DateTime.Now || ExpireDateTime.Value > GetStartDateTime(IntervalCbo.SelectedItem);
        }

        private DateTime GetStartDateTime(IntervalType intervalCboSelectedItem)
        {
            switch (intervalCboSelectedItem)
            {
                case IntervalType.Days:
                    return StartDtp.DateTime.AddDays(IntervalNud.Value);
                case IntervalType.Hours:
                    return StartDtp.DateTime.AddHours(IntervalNud.Value);
                case IntervalType.Minutes:
                    return StartDtp.DateTime.AddMinutes(IntervalNud.Value);
                default:
                    throw new ArgumentOutOfRangeException(ConnectionProfileControlResources.InvalidIntervalTypeSelection, intervalCboSelectedItem, null);
            }
        }

        private void IntervalCbo_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Resetting to 1 first keeps a large count, such as 300 days, from carrying over into
            // a unit whose maximum is 23 or 59.
            IntervalNud.Value = 1;
            UpdateIntervalNud();
        }

        private void UpdateIntervalNud()
        {
            switch (IntervalCbo.SelectedItem)
            {
                case IntervalType.Days:
                    SetDaysIntervalMaximum();
                    return;
                case IntervalType.Hours:
                    IntervalNud.Maximum = 23;
                    return;
                case IntervalType.Minutes:
                    IntervalNud.Maximum = 59;
                    return;
            }
        }

        private void StartDtp_ValueChanged(object sender, EventArgs e)
        {
            _errorProvider.ClearError(StartDtp);
            // A new start year can change the days maximum between 365 and 366.
            UpdateIntervalNud();
        }

        private void DailySchedule_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!IsVisible) _errorProvider.ClearAll();
        }

        private void DailySchedule_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!IsEnabled) _errorProvider.ClearAll();
        }

        private void ExpireDateTime_ValueChanged(object sender, EventArgs e)
        {
            _errorProvider.ClearError(ExpireDateTime);
        }

        /// <summary>
        /// Going below the minimum moves to the next smaller unit at its maximum (0 days becomes 23
        /// hours). Going above the maximum moves to the next larger unit, for example 60 minutes
        /// becomes 1 hour.
        /// </summary>
        private void IntervalNud_ValueChanged(object sender, EventArgs e)
        {
            if (IsBelowMinimum()) SetIntervalTypeToHigher();
            else if (IsAboveMaximum()) SetIntervalTypeToLower();
        }

        private bool IsBelowMinimum()
        {
            return IntervalNud.Value < IntervalNud.Minimum;
        }

        /// <summary>
        /// Minutes has no smaller unit, so a count below its minimum is left as it is.
        /// </summary>
        private void SetIntervalTypeToHigher()
        {
            switch (IntervalCbo.SelectedItem)
            {
                case IntervalType.Days:
                    IntervalCbo.SelectedItem = IntervalType.Hours;
                    // Maximum is read after the unit change, so it is already the new unit's 23 or
                    // 59.
                    IntervalNud.Value = IntervalNud.Maximum;
                    return;
                case IntervalType.Hours:
                    IntervalCbo.SelectedItem = IntervalType.Minutes;
                    IntervalNud.Value = IntervalNud.Maximum;
                    return;
            }
        }

        private bool IsAboveMaximum()
        {
            return IntervalNud.Value > IntervalNud.Maximum;
        }

        /// <summary>
        /// No count is set here: the selection-change handler resets it to 1, so 24 hours becomes 1
        /// day. Days has no larger unit.
        /// </summary>
        private void SetIntervalTypeToLower()
        {
            switch (IntervalCbo.SelectedItem)
            {
                case IntervalType.Hours:
                    IntervalCbo.SelectedItem = IntervalType.Days;
                    return;
                case IntervalType.Minutes:
                    IntervalCbo.SelectedItem = IntervalType.Hours;
                    return;
            }
        }

        private void ExpireCbx_Unchecked(object sender, RoutedEventArgs e)
        {
            _errorProvider.ClearError(ExpireDateTime);
        }

        public override ITransferSchedule GetSchedule()
        {
            // Each call builds a new schedule holding exactly one trigger.
            var schedule = new WindowsTaskSchedule();
            // GetTrigger sets _scheduleType as a side effect, so it must run before the next
            // line reads it.
            schedule.Triggers.Add(GetTrigger(IntervalCbo.SelectedItem));
            schedule.ScheduleType = _scheduleType;
            return schedule;
        }

        private Trigger GetTrigger(IntervalType intervalType)
        {
            switch (intervalType)
            {
                case IntervalType.Days:
                    return GetDayTrigger(IntervalNud.Value);
                case IntervalType.Hours:
                    return GetHoursTrigger();
                case IntervalType.Minutes:
                    return GetMinutesTrigger();
                default:
                    throw new ArgumentOutOfRangeException(ConnectionProfileControlResources.InvalidIntervalTypeSelection, intervalType, null);
            }
        }

        /// <summary>
        /// Base for all three trigger kinds; the short cast is within range because the days count
        /// is capped at 366.
        /// </summary>
        private Daily GetDayTrigger(int everyNDays)
        {
            var dailyTrigger = (Daily)TriggerFactory.Instance.GetDailyTrigger((short)everyNDays);
            dailyTrigger.StartDateTime = StartDtp.DateTime;
            dailyTrigger.ExpireDateTime = ExpireDateTime.Value;
            dailyTrigger.EnableExpireDate = IsExpireChecked;
            dailyTrigger.EnableRepeat = false;
            dailyTrigger.EnableExecutionTimeLimit = IsChecked(ExecutionLimitCbx);
            dailyTrigger.ExecutionTimeLimit = GetExecutionTimeLimit();
            _scheduleType = ScheduleType.Daily;
            return dailyTrigger;
        }

        private Trigger GetHoursTrigger()
        {
            // Hour and minute triggers fire every day and repeat within it; for example, 3 hours
            // gives RepeatEveryNMinute 180.
            var hoursTrigger = GetDayTrigger(1);
            // The repetition window ends ten seconds short of 24 hours, before the next daily
            // start.
            hoursTrigger.RepetitionDuration = new TimeSpan(0, 23, 59, 50);
            hoursTrigger.RepeatEveryNMinute = IntervalNud.Value * 60;
            hoursTrigger.EnableRepeat = true;
            _scheduleType = ScheduleType.Hourly;
            hoursTrigger.EnableExecutionTimeLimit = IsChecked(ExecutionLimitCbx);
            hoursTrigger.ExecutionTimeLimit = GetExecutionTimeLimit();
            return hoursTrigger;
        }

        private Trigger GetMinutesTrigger()
        {
            var minutesTrigger = GetDayTrigger(1);
            minutesTrigger.RepeatEveryNMinute = IntervalNud.Value;
            minutesTrigger.RepetitionDuration = new TimeSpan(0, 23, 59, 50);
            minutesTrigger.EnableRepeat = true;
            _scheduleType = ScheduleType.Minutes;
            minutesTrigger.EnableExecutionTimeLimit = IsChecked(ExecutionLimitCbx);
            minutesTrigger.ExecutionTimeLimit = GetExecutionTimeLimit();
            return minutesTrigger;
        }
        private static bool IsChecked(CheckBoxEx checkBox)
        {
            // Null (indeterminate) counts as unchecked.
            return checkBox.IsChecked == true;
        }

        private TimeSpan GetExecutionTimeLimit()
        {
            // For example, 5 with Hours gives 05:00:00, and 5 with any other unit gives 00:05:00.
            return ExecutionIntervalCbo.SelectedItem == IntervalType.Hours ? new TimeSpan(ExecutionIntervalNud.Value,0,0) : new TimeSpan(0,ExecutionIntervalNud.Value,0);
        }

        /// <summary>
        /// The same unit roll-over as IntervalNud_ValueChanged, applied to the execution limit.
        /// </summary>
        private void ExecutionIntervalNud_OnValueChanged(object sender, EventArgs e)
        {
            if (IsExecutionBelowMinimum())
                SetExecutionIntervalTypeToHigher();

            else if (IsExecutionAboveMaximum())
                SetExecutionIntervalTypeToLower();
        }

        private bool IsExecutionBelowMinimum()
        {
            return ExecutionIntervalNud.Value < ExecutionIntervalNud.Minimum;
        }

        private void SetExecutionIntervalTypeToHigher()
        {
            // Only hours can step down to minutes; a minutes count below its minimum is left as it
            // is.
            if (ExecutionIntervalCbo.SelectedItem != IntervalType.Hours) return;
            ExecutionIntervalCbo.SelectedItem = IntervalType.Minutes;
            ExecutionIntervalNud.Value = ExecutionIntervalNud.Maximum;
        }
        private bool IsExecutionAboveMaximum()
        {
            return ExecutionIntervalNud.Value > ExecutionIntervalNud.Maximum;
        }

        private void SetExecutionIntervalTypeToLower()
        {
            if (ExecutionIntervalCbo.SelectedItem != IntervalType.Minutes) return;
            ExecutionIntervalCbo.SelectedItem = IntervalType.Hours;
            // 60 minutes becomes 1 hour.
            ExecutionIntervalNud.Value = 1;
        }

        /// <summary>
        /// The event delegates to the parameterless overload so that the constructor can apply the
        /// same maximum.
        /// </summary>
        private void ExecutionIntervalCbo_OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            ExecutionIntervalCbo_OnSelectionChanged();
        }

        private void ExecutionIntervalCbo_OnSelectionChanged()
        {
            switch (ExecutionIntervalCbo.SelectedItem)
            {
                case IntervalType.Hours:
                    ExecutionIntervalNud.Maximum = 23;
                    return;
                case IntervalType.Minutes:
                    ExecutionIntervalNud.Maximum = 59;
                    return;
            }
        }
    }
}
