using System.Collections.Generic;
using Scheduler;

namespace TransferProfiles.Schedules
{
    /// <summary>
    /// A schedule run by the Windows task scheduler. The schedule pages add its one trigger.
    /// </summary>
    public class WindowsTaskSchedule : ITransferSchedule
    {
        private readonly IList<Trigger> _triggers = new List<Trigger>();

        public string Name { get; set; }
        public bool IsToPerformAutomatedTransfer { get; set; }
        public IList<Trigger> Triggers { get { return _triggers; } }
        public ScheduleType ScheduleType { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool RunEvenIfNotLoggedOn { get; set; }
    }
}
