using TransferProfiles.Schedules;

namespace AlneVan.ConnectionProfile.Schedule
{
    /// <summary>
    /// One radio button per kind of schedule, each showing its page. Validate and GetSchedule go
    /// to the page of the checked button.
    /// </summary>
    public partial class SchedulesControl
    {
        public SchedulesControl()
        {
            InitializeComponent();
        }

        private SchedulePage ShownPage
        {
            get
            {
                if (DailyRbtn.IsChecked == true) return DailyPage;
                if (WeeklyRbtn.IsChecked == true) return WeeklyPage;
                if (OnAppStartupRbtn.IsChecked == true) return OnAppStartupPage;
                return OneTimePage;
            }
        }

        public void SetValuesOnUi(ITransferSchedule schedule)
        {
            var taskSchedule = schedule as WindowsTaskSchedule;
            if (taskSchedule == null) OnAppStartupRbtn.IsChecked = true;
            else if (taskSchedule.ScheduleType == ScheduleType.Onetime) OneTimeRbtn.IsChecked = true;
            else if (taskSchedule.ScheduleType == ScheduleType.Weekly) WeeklyRbtn.IsChecked = true;
            // Daily, Hourly and Minutes share the daily page.
            else DailyRbtn.IsChecked = true;

            ShownPage.SetValuesOnUi(schedule);
        }

        public bool Validate()
        {
            return ShownPage.Validate();
        }

        public ITransferSchedule GetSchedule()
        {
            return ShownPage.GetSchedule();
        }
    }
}
