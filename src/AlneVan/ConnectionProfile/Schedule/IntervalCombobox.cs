using System.Windows.Controls;

using TransferProfiles.TransferFilters;

namespace AlneVan.ConnectionProfile.Schedule
{
    /// <summary>
    /// Offers the interval units, with the first one selected.
    /// </summary>
    public class IntervalCombobox : ComboBox
    {
        public IntervalCombobox()
        {
            Items.Add(IntervalType.Days);
            Items.Add(IntervalType.Hours);
            Items.Add(IntervalType.Minutes);
            SelectedIndex = 0;
        }

        public new IntervalType SelectedItem
        {
            get { return (IntervalType)base.SelectedItem; }
            set { base.SelectedItem = value; }
        }

        /// <summary>
        /// Leaves Hours and Minutes, with Hours selected. Hours is selected before Days goes, so
        /// SelectionChanged never sees an empty selection.
        /// </summary>
        public void RemoveDaysCboItem()
        {
            SelectedItem = IntervalType.Hours;
            Items.Remove(IntervalType.Days);
        }
    }
}
