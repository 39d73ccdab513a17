// Stand-in for the maker's WPF error provider: SetError gives the control a red border and the message as its
// ToolTip; ClearError and ClearAll put back the values it had before, for the controls this provider marked.
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DSUtilities.Controls.WPF
{
    public class ErrorProvider : IErrorProvider
    {
        private static readonly DependencyProperty[] MarkProperties =
        {
            Control.BorderBrushProperty, Control.BorderThicknessProperty, FrameworkElement.ToolTipProperty
        };

        private readonly Dictionary<Control, object[]> _marked = new Dictionary<Control, object[]>();

        public void SetError(Control control, string message)
        {
            if (!_marked.ContainsKey(control))
            {
                _marked[control] = MarkProperties.Select(control.ReadLocalValue).ToArray();
            }
            control.BorderBrush = Brushes.Red;
            control.BorderThickness = new Thickness(1);
            control.ToolTip = message;
        }

        public void ClearError(Control control)
        {
            object[] values;
            if (!_marked.TryGetValue(control, out values))
            {
                return;
            }
            for (int i = 0; i < MarkProperties.Length; i++)
            {
                if (values[i] == DependencyProperty.UnsetValue)
                {
                    control.ClearValue(MarkProperties[i]);
                }
                else
                {
                    control.SetValue(MarkProperties[i], values[i]);
                }
            }
            _marked.Remove(control);
        }

        public void ClearAll()
        {
            foreach (Control control in _marked.Keys.ToList())
            {
                ClearError(control);
            }
        }
    }
}
