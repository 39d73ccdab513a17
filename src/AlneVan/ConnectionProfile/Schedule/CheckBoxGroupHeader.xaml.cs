/*
 * Exposes IsChecked as a dependency property and CheckBoxClick as a routed event, so both can be
 * used from markup. CheckBox_Click raises the event with this control as its source.
 */
using System.Windows;

namespace AlneVan.ConnectionProfile.Schedule
{
    /// <summary>
    /// A check box heading a group. CheckBoxClick is raised after IsChecked has changed.
    /// </summary>
    public partial class CheckBoxGroupHeader
    {
        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register("IsChecked", typeof(bool), typeof(CheckBoxGroupHeader));

        /// <summary>
        /// Direct routing runs only handlers attached to this control; the event does not bubble to
        /// the parents.
        /// </summary>
        public static readonly RoutedEvent CheckBoxClickEvent =
            EventManager.RegisterRoutedEvent("CheckBoxClick", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(CheckBoxGroupHeader));

        public CheckBoxGroupHeader()
        {
            InitializeComponent();
        }

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        /// <summary>
        /// Handlers are stored with the routed event system rather than in a delegate field.
        /// </summary>
        public event RoutedEventHandler CheckBoxClick
        {
            add { AddHandler(CheckBoxClickEvent, value); }
            remove { RemoveHandler(CheckBoxClickEvent, value); }
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(CheckBoxClickEvent, this));
        }
    }
}
