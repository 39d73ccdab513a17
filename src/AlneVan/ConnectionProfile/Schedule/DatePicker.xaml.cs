/*
 * A date picker that opens or closes its drop-down calendar when F4 is pressed.
 */
using System;
using System.Windows.Input;

namespace AlneVan.ConnectionProfile.Schedule
{
    /// <summary>
    /// Interaction logic for DatePicker.xaml
    /// </summary>
    public partial class DatePicker
    {
        public DatePicker()
        {
            InitializeComponent();
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            // The tunnelling preview event sees F4 before child parts of the picker handle the
            // key.
            PreviewKeyDown += DatePicker_PreviewKeyDown;
        }

        private void DatePicker_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F4)
                IsDropDownOpen = !IsDropDownOpen;
        }
    }
}
