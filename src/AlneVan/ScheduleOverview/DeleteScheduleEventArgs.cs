using System;
using TransferProfiles.Schedules;

namespace AlneVan.ScheduleOverview
{
    /// <summary>
    /// Tells the host which schedule was deleted, so that it can remove the schedule's task.
    /// </summary>
    public class DeleteScheduleEventArgs : EventArgs
    {
        public DeleteScheduleEventArgs(ITransferSchedule schedule)
        {
            Schedule = schedule;
        }

        public ITransferSchedule Schedule { get; private set; }
    }
}
