using System;
using TransferProfiles.Schedules;

namespace AlneVan.ScheduleOverview
{
    /// <summary>
    /// Tells the host to enable or disable the task of a schedule.
    /// </summary>
    public class EnableDisableScheduleEventArgs : EventArgs
    {
        public EnableDisableScheduleEventArgs(ITransferSchedule schedule, bool isToEnable)
        {
            Schedule = schedule;
            IsToEnable = isToEnable;
        }

        public ITransferSchedule Schedule { get; private set; }

        public bool IsToEnable { get; private set; }
    }
}
