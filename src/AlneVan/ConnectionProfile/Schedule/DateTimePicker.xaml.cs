using System;
using System.Windows.Controls;

namespace AlneVan.ConnectionProfile.Schedule
{
    /// <summary>
    /// A date and a time of day, starting at now. ValueChanged is raised on any edit.
    /// </summary>
    public partial class DateTimePicker
    {
        public event EventHandler ValueChanged;

        public DateTimePicker()
        {
            InitializeComponent();
            DatePck.SelectedDate = System.DateTime.Today;
        }

        public DateTime DateTime
        {
            get { return DatePck.SelectedDate.Value + TimePck.Value; }
            set
            {
                DatePck.SelectedDate = value.Date;
                TimePck.Value = value.TimeOfDay;
            }
        }

        private void DatePck_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared date box gets its last date back, so there is always a date.
            if (DatePck.SelectedDate == null)
            {
                DatePck.SelectedDate = (DateTime)e.RemovedItems[0];
                return;
            }

            OnValueChanged();
        }

        private void TimePck_TimeChanged(object sender, EventArgs e)
        {
            OnValueChanged();
        }

        private void OnValueChanged()
        {
            EventHandler handler = ValueChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}
