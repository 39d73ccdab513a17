/*
 * Builds seven check boxes in one row, labelled with the current culture's short day names, and
 * maps them to Weekdays flags through the Days table by index. Only a user's click raises
 * WeekdaySelectionChanged; setting SelectedDays in code changes IsChecked without a Click, so it
 * raises nothing.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

using Scheduler;

namespace AlneVan.ConnectionProfile.Schedule
{
    /// <summary>
    /// One check box per weekday, Sunday first. SelectedDays holds the checked days as flags.
    /// </summary>
    public class WeekDayCheckList : UserControl
    {
        // Indexed by DayOfWeek, as are the culture's day names.
        private static readonly Weekdays[] Days =
        {
            Weekdays.Sunday, Weekdays.Monday, Weekdays.Tuesday, Weekdays.Wednesday,
            Weekdays.Thursday, Weekdays.Friday, Weekdays.Saturday
        };

        /// <summary>
        /// Uses the same indexes as Days, so box i stands for Days[i].
        /// </summary>
        private readonly CheckBox[] _checkBoxes = new CheckBox[Days.Length];

        public event EventHandler WeekdaySelectionChanged;

        public WeekDayCheckList()
        {
            var panel = new StackPanel { Orientation = Orientation.Horizontal };
            for (var i = 0; i < Days.Length; i++)
            {
                // AbbreviatedDayNames starts with Sunday, as Days does, so the label of box i
                // names Days[i].
                _checkBoxes[i] = new CheckBox
                {
                    Content = CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedDayNames[i],
                    Margin = new Thickness(0, 0, 8, 0)
                };
                _checkBoxes[i].Click += CheckBox_Click;
                panel.Children.Add(_checkBoxes[i]);
            }

            Content = panel;
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            EventHandler handler = WeekdaySelectionChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public Weekdays SelectedDays
        {
            get
            {
                // With no box checked the result stays Weekdays.None.
                Weekdays days = Weekdays.None;
                for (var i = 0; i < Days.Length; i++)
                {
                    if (_checkBoxes[i].IsChecked == true)
                    {
                        days |= Days[i];
                    }
                }

                return days;
            }

            set
            {
                for (var i = 0; i < Days.Length; i++)
                {
                    // Sets every box, so unlisted days are cleared; for example, Monday|Friday
                    // checks boxes 1 and 5 and unchecks the other five.
                    _checkBoxes[i].IsChecked = value.HasFlag(Days[i]);
                }
            }
        }
    }
}
