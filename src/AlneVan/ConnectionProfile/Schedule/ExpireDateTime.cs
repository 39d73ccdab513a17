/*
 * Wraps a DateTimePicker, passing its value through and forwarding its ValueChanged with this
 * control as the sender.
 */
using System;
using System.Windows.Controls;

namespace AlneVan.ConnectionProfile.Schedule
{
    /// <summary>
    /// The expiry date and time of a schedule. ValueChanged is raised on any edit.
    /// </summary>
    public class ExpireDateTime : UserControl
    {
        private readonly DateTimePicker _picker = new DateTimePicker();

        public event EventHandler ValueChanged;

        public ExpireDateTime()
        {
            Content = _picker;
            _picker.ValueChanged += Picker_ValueChanged;
        }

        private void Picker_ValueChanged(object sender, EventArgs e)
        {
            EventHandler handler = ValueChanged;
            if (handler != null) handler(this, e);
        }

        public DateTime Value
        {
            get { return _picker.DateTime; }
            set { _picker.DateTime = value; }
        }

        public bool IsValidExpireDateTime()
        {
            // Compared with the local time at the moment of the call, so a value that was valid
            // when set can stop being valid later; a value equal to now is invalid.
            return Value > DateTime.Now;
        }
    }
}
