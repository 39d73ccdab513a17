/*
 * Base for the timing pages, which build, validate and display one schedule type each.
 */
using System.Windows.Controls;

using TransferProfiles.Schedules;

namespace AlneVan.ConnectionProfile.Schedule
{
    public abstract class SchedulePage : UserControl
    {
        public abstract ITransferSchedule GetSchedule();

        public abstract bool Validate();

        public abstract void SetValuesOnUi(ITransferSchedule schedule);
    }
}
