/*
 * Edits a schedule that runs when the application starts, limited by a start date and an optional
 * expiry date. The constructor sets defaults of today and one year ahead and blocks earlier dates;
 * SetValuesOnUi loads a saved ApplicationStartupSchedule and GetSchedule builds a new one.
 * Validate must pass before GetSchedule, because GetSchedule reads both dates without null checks.
 * Errors shown on the expiry picker are cleared when the page is hidden or disabled, or when the
 * calendar opens.
 */
using System.Windows;

using TransferProfiles.Schedules;

using DSUtilities.Controls.WPF;
using System;

namespace AlneVan.ConnectionProfile.Schedule
{
    public partial class OnAppStartupSchedulePage
    {
        private readonly IErrorProvider _errorProvider;

        public OnAppStartupSchedulePage()
        {
            _errorProvider = new ErrorProvider();
            InitializeComponent();
            SetDatePickerLimit();
        }

        private void SetDatePickerLimit()
        {
            // Chained assignment: the start defaults to today, and neither picker allows dates
            // before today.
            StartDatePicker.SelectedDate = ExpireDatePicker.DisplayDateStart = StartDatePicker.DisplayDateStart = DateTime.Today;

            ExpireDatePicker.SelectedDate = DateTime.Today.AddYears(1);
        }

        public override void SetValuesOnUi(ITransferSchedule schedule)
        {
            // The caller must pass an ApplicationStartupSchedule; any other type makes the cast
            // throw.
            var applicationStartupSchedule = (ApplicationStartupSchedule)schedule;
            StartDatePicker.SelectedDate = applicationStartupSchedule.StartDate;
            ExpireDatePicker.SelectedDate = applicationStartupSchedule.ExpireDate;
            ExpireCbx.IsChecked = applicationStartupSchedule.EnableExpireDate;
        }

        public override ITransferSchedule GetSchedule()
        {
            return new ApplicationStartupSchedule
            {
                StartDate = StartDatePicker.SelectedDate.Value,
                ExpireDate = ExpireDatePicker.SelectedDate.Value,
                EnableExpireDate = IsChecked(ExpireCbx)
            };
        }

        private static bool IsChecked(CheckBoxEx checkBox)
        {
            // An indeterminate (null) check state counts as unchecked.
            return checkBox.IsChecked ?? false;
        }

        public override bool Validate()
        {
            _errorProvider.ClearAll();

            if (!AreInputsInvalid())
            {
                return true;
            }

            // One message covers both failures, an empty date and a start not before expiry, and
            // is always placed on the expiry picker.
            _errorProvider.SetError(ExpireDatePicker, StringResources.Strings.ExpireDateMustBeGreaterThanStartDate);

            return false;
        }

        private bool AreInputsInvalid()
        {
            // Returns true when the dates conflict: a date box is empty, or expiry is enabled and
            // the start is on or after the expiry, so equal dates are rejected.
            if (!StartDatePicker.SelectedDate.HasValue || !ExpireDatePicker.SelectedDate.HasValue)
            {
                return true;
            }

            if (IsChecked(ExpireCbx))
            {
                return StartDatePicker.SelectedDate >= ExpireDatePicker.SelectedDate;
            }

            return false;
        }

        private void OnApplicationStartup_IsVisibilityChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!IsVisible)
            {
                _errorProvider.ClearAll();
            }
        }

        private void OnApplicationStartup_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!IsEnabled)
            {
                _errorProvider.ClearAll();
            }
        }

        private void ExpireDatePicker_CalendarOpened(object sender, RoutedEventArgs e)
        {
            _errorProvider.ClearError(ExpireDatePicker);
        }
    }
}
