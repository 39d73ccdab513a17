using System.Windows.Controls;

namespace AlneVan.ConnectionProfile.Schedule
{
    /// <summary>
    /// The check box of the schedule pages. Adds no behaviour.
    /// </summary>
    public class CheckBoxEx : CheckBox
    {
    }
}
