/*
 * One-way WPF converter that shows a DateTime as the current culture's short date, then a space,
 * then its short time; under en-US the result has the shape M/d/yyyy h:mm tt.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace AlneVan.FileExplorerControl.Converters
{
    public class DateTimeFormatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or non-DateTime value throws here, because unboxing allows no conversion. The
            // binding's culture argument is ignored, since both patterns come from CurrentCulture.
            var dateTime = (DateTime)value;
            var dateText = dateTime.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
            var timeText = dateTime.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern);
            return string.Format("{0} {1}", dateText, timeText);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
