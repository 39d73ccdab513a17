/*
 * A weekly schedule editor that loads one weekly trigger into date, weekday, repeat and
 * execution-limit controls, checks the user's choices, and builds a new schedule from them.
 * SetValuesOnUi reads the first trigger of a given schedule, and GetSchedule goes the other way
 * through CreateTrigger and SetRepeatValues. Validate runs its checks in order and stops at the
 * first failure, reporting it through one shared error provider that the change handlers clear
 * again. Each paired unit combo box and numeric box holds an amount in hours or minutes, and
 * value-changed handlers switch the unit when the number leaves the box's range.
 */
using System;
using System.Linq;
using AlneVan.StringResources;
using DSUtilities.Controls.WPF;
using Scheduler;
using TransferProfiles;
using TransferProfiles.Schedules;
using TransferProfiles.TransferFilters;

namespace AlneVan.ConnectionProfile.Schedule {
    public partial class WeeklySchedulePage {
        /// <summary>
        /// Shared by every check and handler: validation sets errors on it, and field changes or
        /// hiding or disabling the page clear them.
        /// </summary>
        readonly IErrorProvider _errorProvider = new ErrorProvider();

        /// <summary>
        /// A null IsChecked, the indeterminate state, counts as unchecked.
        /// </summary>
        bool IsExpireDateTimeEnabled {
            get { return ExpireCbx.IsChecked != null && ExpireCbx.IsChecked.Value; }
            set { ExpireCbx.IsChecked = value; }
        }

        public WeeklySchedulePage() {
            InitializeComponent();

            // One minute ahead, so the start time is not earlier than now plus one minute in
            // WillScheduleRun and today is not skipped (e.g. start 14:06:20 against 14:05:20 plus
            // one minute, both 14:06).
            StartDtp.DateTime = DateTime.Now.AddMinutes(1);

            // The switches in this class handle only Hour and Minute, so the days entry is taken
            // off each unit list.
            RepeatAfterCbo.RemoveDaysCboItem();
            RepeatForCbo.RemoveDaysCboItem();

            RepeatForNud.Value = 23;//default value

            ExecutionIntervalCbo.RemoveDaysCboItem();
            // Called directly with null arguments so the maximum for the selected unit is set
            // before the default; the default is that maximum, 23 hours or 59 minutes.
            ExecutionIntervalCbo_OnSelectionChanged(null, null);
            ExecutionIntervalNud_SetDefaultValue();
        }

        void ExecutionIntervalCbo_OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            // Any selection other than Hour or Minute leaves the maximum as it was.
            switch (ExecutionIntervalCbo.SelectedItem) {
                case IntervalType.Hour:
                ExecutionIntervalNud.Maximum = 23;
                break;
                case IntervalType.Minute:
                ExecutionIntervalNud.Maximum = 59;
                break;
            }
        }

        void ExecutionIntervalNud_SetDefaultValue() {
            switch (ExecutionIntervalCbo.SelectedItem) {
                case IntervalType.Hour:
                ExecutionIntervalNud.Value = 23;
                break;
                case IntervalType.Minute:
                ExecutionIntervalNud.Value = 59;
                break;
            }
        }

        public override void SetValuesOnUi(ITransferSchedule schedule) {
            // Throws if the schedule is not a WindowsTaskSchedule or its first trigger is not
            // Weekly, and throws on an empty trigger list.
            var trigger = GetWeeklyTrigger(schedule);

            StartDtp.DateTime = trigger.StartDateTime;
            IsExpireDateTimeEnabled = trigger.EnableExpireDate;
            ExpireDateTime.Value = trigger.ExpireDateTime;

            WeekDayCheckList.SelectedDays = trigger.Weekdays;

            RepeatCbx.IsChecked = trigger.EnableRepeat;
            // When repeat is off, the repeat controls keep their current values.
            if (trigger.EnableRepeat)
                SelectRepeatControlValues(trigger);

            ExecutionLimitCbx.IsChecked = trigger.EnableExecutionTimeLimit;
            SetExecutionTimeLimit(trigger.ExecutionTimeLimit);
        }

        static Weekly GetWeeklyTrigger(ITransferSchedule transferSchedule) {
            var schedule = (WindowsTaskSchedule)transferSchedule;
            return (Weekly)schedule.Triggers.First();
        }

        void SelectRepeatControlValues(Trigger trigger) {
            // In each pair the unit is set before the number because the unit's selection handler
            // resets the number to 1.
            if (RepeatAfterIntervalTypeIsHour(trigger)) {
                RepeatAfterCbo.SelectedItem = IntervalType.Hour;
                // Integer division: 90 minutes loads as 1 hour, and the remaining 30 minutes are
                // not shown.
                RepeatAfterNud.Value = trigger.RepeatEveryNMinute / 60;
            }
            else {
                RepeatAfterCbo.SelectedItem = IntervalType.Minute;
                RepeatAfterNud.Value = trigger.RepeatEveryNMinute;
            }

            // Only the Hours component decides the unit: a 2 h 30 min duration loads as 2 hours.
            if (RepeatForIntervalTypeIsHour(trigger)) {
                RepeatForCbo.SelectedItem = IntervalType.Hour;
                RepeatForNud.Value = trigger.RepetitionDuration.Hours;
            }
            else {
                RepeatForCbo.SelectedItem = IntervalType.Minute;
                RepeatForNud.Value = trigger.RepetitionDuration.Minutes;
            }
        }

        static bool RepeatForIntervalTypeIsHour(Trigger trigger) {
            return trigger.RepetitionDuration.Hours > 0;
        }

        static bool RepeatAfterIntervalTypeIsHour(Trigger trigger) {
            return trigger.RepeatEveryNMinute >= 60;
        }

        void SetExecutionTimeLimit(TimeSpan timeSpan) {
            // A zero Hours component shows minutes at index 1, e.g. 45 minutes gives index 1 and
            // 45; otherwise the hours show at index 0, e.g. 2 hours gives 2.
            if (timeSpan.Hours == 0) {
                ExecutionIntervalCbo.SelectedIndex = 1;
                ExecutionIntervalNud.Value = timeSpan.Minutes;
            }
            else {
                ExecutionIntervalCbo.SelectedIndex = 0;
                ExecutionIntervalNud.Value = timeSpan.Hours;
            }
        }

        public override bool Validate() {
            // Cleared first so messages from an earlier run do not remain; later checks are
            // skipped after a failure, so at most one new error is shown.
            _errorProvider.ClearAll();
            if (!ValidateWeekDays())
                return false;

            if (IsRepeatCheckboxChecked() && IsRepetitionIntervalGreaterThanDuration())
                return false;

            return ValidateExpireDateTimeEnabled();
        }

        bool ValidateWeekDays() {
            if (IsAnyWeekDaySelected())
                return true;

            _errorProvider.SetError(WeekDayCheckList, Strings.PleaseSelectAtleastOneWeekday);
            return false;
        }

        bool IsAnyWeekDaySelected() {
            return WeekDayCheckList.SelectedDays != Weekdays.None;
        }

        bool IsRepeatCheckboxChecked() {
            return RepeatCbx.IsChecked != null && RepeatCbx.IsChecked.Value;
        }

        bool IsRepetitionIntervalGreaterThanDuration() {
            // An hour interval against a minute duration fails whatever the numbers, since the
            // numeric boxes cap minutes at 59. A minute interval against an hour duration always
            // passes.
            if (RepeatAfterCbo.SelectedItem == IntervalType.Hour && RepeatForCbo.SelectedItem == IntervalType.Minute) {
                _errorProvider.SetError(RepeatForCbo, Strings.TheRepetitionIntervalMustBeLessThanOrEqualToDuration);
                return true;
            }

            // With the same unit the numbers are compared directly: every 30 minutes for 20
            // minutes fails, and equal values pass.
            if (RepeatAfterCbo.SelectedItem == RepeatForCbo.SelectedItem && RepeatAfterNud.Value > RepeatForNud.Value) {
                _errorProvider.SetError(RepeatForCbo, Strings.TheRepetitionIntervalMustBeLessThanOrEqualToDuration);
                return true;
            }

            return false;
        }

        bool ValidateExpireDateTimeEnabled() {
            // With expiry off, none of the date checks apply.
            if (!IsExpireDateTimeEnabled) return true;
            // Checks run in order: expiry in the future, then expiry after start, then at least
            // one selected weekday falls inside the range.
            if (!ValidateExpireDateTime()) return false;
            if (!ValidateScheduleTimeRange()) return false;
            if (WillScheduleRun()) return true;

            _errorProvider.SetError(WeekDayCheckList, Strings.ScheduleWillNotRunInvalidSelectionOfWeekdays);
            return false;
        }

        bool ValidateExpireDateTime() {
            if (IsValidExpireDateTime()) return true;

            _errorProvider.SetError(ExpireDateTime, Strings.ExpireDateTimeMustBeGreaterThanCurrentSystemDateTime);
            return false;
        }

        bool IsValidExpireDateTime() {
            return !IsExpireDateTimeEnabled || ExpireDateTime.IsValidExpireDateTime();
        }

        bool ValidateScheduleTimeRange() {
            if (IsScheduleTimeRangeValid()) return true;

            _errorProvider.SetError(ExpireDateTime, Strings.ExpireDateTimeMustBeGreaterThanStartDateTime);
            return false;
        }

        bool IsScheduleTimeRangeValid() {
            // Strict: a start equal to the expiry fails.
            return StartDtp.DateTime < ExpireDateTime.Value;
        }

        bool WillScheduleRun() {
            var startDateTime = StartDtp.DateTime;
            var expireDateTime = ExpireDateTime.Value;

            // Only a range shorter than a week can miss every selected weekday
            if ((startDateTime <= DateTime.Now && expireDateTime < DateTime.Now.AddDays(7)) ||
                (startDateTime > DateTime.Now && expireDateTime < startDateTime.AddDays(6)))
            {
                // The original start is kept for its time of day and as the lower bound of a run,
                // while startDateTime may be moved up to now for the loop's stopping tests.
                var actualStartDateTime = startDateTime;
                if (startDateTime < DateTime.Now)
                    startDateTime = DateTime.Now;

                // Eight consecutive days, 0 to 7, cover every weekday, and today's again a week on.
                for (int i = 0; i <= 7; i++) {
                    // Stops once the candidate day passes the expiry date, since later days cannot
                    // be inside the range.
                    if (startDateTime.Date <= DateTime.Now.Date && startDateTime.AddDays(i).Date > expireDateTime.Date) break;
                    if (startDateTime.Date > DateTime.Now.Date && startDateTime.AddDays(i).Date > expireDateTime.Date) break;

                    DateTime tempDateTime = default(DateTime);

                    // When the start is today or earlier, candidate days are counted from today,
                    // at the start's time of day, when the schedule runs.
                    if (startDateTime.Date <= DateTime.Now.Date)
                        tempDateTime = DateTime.Now.Date.AddDays(i) + actualStartDateTime.TimeOfDay;
                    else if (startDateTime.Date > DateTime.Now.Date)
                        tempDateTime = startDateTime.AddDays(i);

                    // Each flag maps to one day of the week, so at most one selected weekday
                    // matches a candidate day, and the body ends in return or break on its first
                    // pass.
                    foreach (var weekDay in Enum.GetValues(typeof(Weekdays)).Cast<Weekdays>().Where(c => c != Weekdays.None).Where(weekDay => tempDateTime.DayOfWeek == DayOfWeek(weekDay) && WeekDayCheckList.SelectedDays.HasFlag(weekDay))) {
                        // Today is passed over when it is the single selected weekday and the start
                        // time is earlier than one minute from now, so today's run would already be
                        // missed; the same weekday a week on is tried instead. Times are compared to
                        // the minute, e.g. start 14:05 against now 14:05:30 plus one minute, which is
                        // 14:06.
                        if (tempDateTime.Date == DateTime.Now.Date && (this.WeekDayCheckList.SelectedDays & ~weekDay) == Weekdays.None && GetTimeOnly(StartDtp.DateTime) < GetTimeOnly(DateTime.Now.AddMinutes(1)))
                            break;

                        // E.g. now Monday 10:00, start Monday 09:00, expiry Wednesday 08:00, only
                        // Wednesday selected: Wednesday's candidate is 09:00, after the expiry, so
                        // this fails; Thursday passes the expiry date, the loop stops, and the
                        // method returns false.
                        if (tempDateTime.Date >= actualStartDateTime.Date && tempDateTime <= expireDateTime)
                            return true;
                        break;
                    }
                }

                return false;
            }
            // A range of seven days or more from now, or of six days or more from a future start,
            // is treated as reaching every selected weekday.
            return true;
        }

        /// <summary>
        /// Maps a single weekday flag to System.DayOfWeek; None or a combination of flags falls
        /// back to today's day.
        /// </summary>
        static DayOfWeek DayOfWeek(Weekdays weekDay) {
            switch (weekDay) {
                case Weekdays.Sunday:    return System.DayOfWeek.Sunday;
                case Weekdays.Monday:    return System.DayOfWeek.Monday;
                case Weekdays.Tuesday:   return System.DayOfWeek.Tuesday;
                case Weekdays.Wednesday: return System.DayOfWeek.Wednesday;
                case Weekdays.Thursday:  return System.DayOfWeek.Thursday;
                case Weekdays.Friday:    return System.DayOfWeek.Friday;
                case Weekdays.Saturday:  return System.DayOfWeek.Saturday;
                default:                 return System.DateTime.Now.DayOfWeek;
            }
        }

        static TimeSpan GetTimeOnly(DateTime dateTime) {
            // Seconds and fractions are dropped so times compare to the minute.
            return new TimeSpan(dateTime.TimeOfDay.Hours, dateTime.TimeOfDay.Minutes, 0);
        }

        void ExpireDateTime_ValueChanged(object sender, EventArgs e) {
            ClearErrorFrom(ExpireDateTime);
        }

        void ClearErrorFrom(System.Windows.Controls.Control control) {
            _errorProvider.ClearError(control);
        }

        void WeeklySchedulePage_IsVisibilityChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e) {
            // Errors are cleared only when the page becomes hidden, not when it is shown.
            if (IsVisible) return;
            _errorProvider.ClearAll();
        }

        void WeeklySchedulePage_IsEnabledChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e) {
            // Errors are cleared only when the page becomes disabled.
            if (IsEnabled) return;
            _errorProvider.ClearAll();
        }

        void WeekDayCheckList_WeekdaySelectionChanged(object sender, EventArgs e) {
            ClearErrorFrom(WeekDayCheckList);
        }

        void ExpireCbx_Unchecked(object sender, System.Windows.RoutedEventArgs e) {
            ClearErrorFrom(ExpireDateTime);
        }

        public override ITransferSchedule GetSchedule() {
            // A new schedule with a single trigger is built each time; the schedule passed to
            // SetValuesOnUi is not changed.
            var schedule = new WindowsTaskSchedule();
            schedule.Triggers.Add(CreateTrigger());
            schedule.ScheduleType = TransferProfiles.Schedules.ScheduleType.Weekly;
            return schedule;
        }

        static bool IsChecked(CheckBoxEx checkBox) {
            return checkBox.IsChecked != null && checkBox.IsChecked.Value;
        }

        Trigger CreateTrigger() {
            var trigger = (Weekly)TriggerFactory.Instance.GetWeeklyTrigger(WeekDayCheckList.SelectedDays, 1);
            trigger.StartDateTime = StartDtp.DateTime;
            trigger.EnableExpireDate = IsExpireDateTimeEnabled;
            // The expiry value is stored even when expiry is off; EnableExpireDate says whether it
            // applies.
            trigger.ExpireDateTime = ExpireDateTime.Value;
            trigger.EnableExecutionTimeLimit = IsChecked(ExecutionLimitCbx);
            // The limit is stored whether or not its checkbox is ticked.
            trigger.ExecutionTimeLimit = GetExecutionTimeLimit();

            // Without repeat, the repeat fields keep what the factory gave the trigger.
            if (IsRepeatCheckboxChecked())
                SetRepeatValues(trigger);
            return trigger;
        }

        TimeSpan GetExecutionTimeLimit() {
            // Any unit other than Hour is read as minutes.
            if (ExecutionIntervalCbo.SelectedItem == IntervalType.Hour)
                return new TimeSpan(ExecutionIntervalNud.Value, 0, 0);
            return new TimeSpan(0, ExecutionIntervalNud.Value, 0);
        }

        void SetRepeatValues(Trigger trigger) {
            trigger.EnableRepeat = true;
            switch (RepeatAfterCbo.SelectedItem) {
                case IntervalType.Hour:
                    // Hours are stored as minutes, e.g. 2 hours gives 120.
                    trigger.RepeatEveryNMinute = RepeatAfterNud.Value * 60;
                    break;
                case IntervalType.Minute:
                    trigger.RepeatEveryNMinute = RepeatAfterNud.Value;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            switch (RepeatForCbo.SelectedItem) {
                case IntervalType.Hour:
                    // The TimeSpan arguments are days, hours, minutes and seconds.
                    trigger.RepetitionDuration = new TimeSpan(0, RepeatForNud.Value, 0, 0);
                    break;
                case IntervalType.Minute:
                    trigger.RepetitionDuration = new TimeSpan(0, 0, RepeatForNud.Value, 0);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        void RepeatAfterNud_ValueChanged(object sender, EventArgs e) {
            ClearErrorFrom(RepeatForCbo);

            // Going below the minimum in hours rolls over to the top of the minute range.
            // Selecting Minute runs the selection handler, which sets the value to 1 and the
            // maximum to 59, so the value is then set to that maximum, giving 59 minutes.
            if (RepeatAfterNud.Value < RepeatAfterNud.Minimum) {
                if (RepeatAfterCbo.SelectedItem == IntervalType.Hour) {
                    RepeatAfterCbo.SelectedItem = IntervalType.Minute;
                    RepeatAfterNud.Value = RepeatAfterNud.Maximum;
                }
            }
            else if (RepeatAfterNud.Value > RepeatAfterNud.Maximum) {
                if (RepeatAfterCbo.SelectedItem == IntervalType.Minute)
                    RepeatAfterCbo.SelectedItem = IntervalType.Hour;
            }
        }

        void RepeatAfterCbo_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            ClearErrorFrom(RepeatForCbo);
            // Any unit change starts the number again at 1 before the new maximum is applied.
            RepeatAfterNud.Value = 1;
            SetRepeatAfterNudIncrementRange();
        }

        void SetRepeatAfterNudIncrementRange() {
            switch (RepeatAfterCbo.SelectedItem) {
                case IntervalType.Hour:
                    RepeatAfterNud.Maximum = 23;
                    break;
                case IntervalType.Minute:
                    RepeatAfterNud.Maximum = 59;
                    break;
            }
        }

        void RepeatForNud_ValueChanged(object sender, EventArgs e) {
            ClearErrorFrom(RepeatForCbo);

            // Same rollover as the repeat interval: below the minimum in hours becomes 59 minutes,
            // above the maximum in minutes becomes 1 hour through the selection handler.
            if (RepeatForNud.Value < RepeatForNud.Minimum) {
                if (RepeatForCbo.SelectedItem == IntervalType.Hour) {
                    RepeatForCbo.SelectedItem = IntervalType.Minute;
                    RepeatForNud.Value = RepeatForNud.Maximum;
                }
            }
            else if (RepeatForNud.Value > RepeatForNud.Maximum) {
                if (RepeatForCbo.SelectedItem == IntervalType.Minute)
                    RepeatForCbo.SelectedItem = IntervalType.Hour;
            }
        }

        void RepeatForCbo_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            ClearErrorFrom(RepeatForCbo);
            // Any unit change starts the number again at 1 before the new maximum is applied.
            RepeatForNud.Value = 1;
            SetRepeatForNudIncrementRange();
        }

        void SetRepeatForNudIncrementRange() {
            switch (RepeatForCbo.SelectedItem) {
                case IntervalType.Hour:
                    RepeatForNud.Maximum = 23;
                    break;
                case IntervalType.Minute:
                    RepeatForNud.Maximum = 59;
                    break;
            }
        }

        void RepeatCbx_Unchecked(object sender, System.Windows.RoutedEventArgs e) {
            ClearErrorFrom(RepeatForCbo);
        }

        void ExecutionIntervalNud_OnValueChanged(object sender, EventArgs e) {
            // Same rollover between hours and minutes as the repeat boxes, for the execution time
            // limit.
            if (IsExecutionNudValueLessThanMinimum())
                ExecutionIntervalNud_OnLessThanMinimumValue();
            else if (IsExecutionNudValueLargerThanMaximum())
                ExecutionIntervalNud_OnLargerThanMaximumValue();
        }

        bool IsExecutionNudValueLessThanMinimum() {
            return ExecutionIntervalNud.Value < ExecutionIntervalNud.Minimum;
        }

        void ExecutionIntervalNud_OnLessThanMinimumValue() {
            if (ExecutionIntervalCbo.SelectedItem != IntervalType.Hour) return;

            // Switching to Minute runs ExecutionIntervalCbo_OnSelectionChanged, which sets the
            // maximum to 59 before the value is set to it.
            ExecutionIntervalCbo.SelectedItem = IntervalType.Minute;
            ExecutionIntervalNud.Value = ExecutionIntervalNud.Maximum;
        }

        bool IsExecutionNudValueLargerThanMaximum() {
            return ExecutionIntervalNud.Value > ExecutionIntervalNud.Maximum;
        }

        void ExecutionIntervalNud_OnLargerThanMaximumValue() {
            if (ExecutionIntervalCbo.SelectedItem != IntervalType.Minute) return;
            // The selection handler for this box sets only the maximum, not the value, so the
            // value is set here.
            ExecutionIntervalCbo.SelectedItem = IntervalType.Hour;
            // 60 minutes becomes 1 hour.
            ExecutionIntervalNud.Value = 1;
        }
    }
}
