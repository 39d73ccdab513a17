using System;
using System.Windows;
using System.Windows.Controls;

namespace AlneVan.ConnectionProfile.Schedule
{
    /// <summary>
    /// A whole number with up and down buttons. A step may go one past Minimum or Maximum: it
    /// raises ValueChanged so the page can switch the unit, and if the value is still out of
    /// range afterwards it is brought back to the bound. Moving a bound past Value brings Value
    /// to that bound.
    /// </summary>
    public partial class NumericUpDown
    {
        private int _value;
        private int _minimum = 1;
        private int _maximum = 100;

        public event EventHandler ValueChanged;

        public NumericUpDown()
        {
            InitializeComponent();
            Value = 1;
        }

        public int Minimum
        {
            get { return _minimum; }
            set
            {
                _minimum = value;
                Value = Math.Max(value, Value);
            }
        }

        public int Maximum
        {
            get { return _maximum; }
            set
            {
                _maximum = value;
                Value = Math.Min(value, Value);
            }
        }

        public int Value
        {
            get { return _value; }
            set
            {
                if (_value == value)
                {
                    return;
                }

                _value = value;
                ValueTbx.Text = value.ToString();
                EventHandler handler = ValueChanged;
                if (handler != null) handler(this, EventArgs.Empty);
            }
        }

        private void UpBtn_Click(object sender, RoutedEventArgs e)
        {
            Step(1);
        }

        private void DownBtn_Click(object sender, RoutedEventArgs e)
        {
            Step(-1);
        }

        private void Step(int by)
        {
            Value += by;
            Value = Math.Max(Minimum, Math.Min(Maximum, Value));
        }

        private void ValueTbx_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Typed numbers are taken only inside the range; anything else is undone on leaving.
            int value;
            if (int.TryParse(ValueTbx.Text, out value) && value >= Minimum && value <= Maximum)
            {
                Value = value;
            }
        }

        private void ValueTbx_LostFocus(object sender, RoutedEventArgs e)
        {
            ValueTbx.Text = Value.ToString();
        }
    }
}
