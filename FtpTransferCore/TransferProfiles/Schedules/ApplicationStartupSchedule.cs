/*
 * Schedule run when the application starts, with a start date and an optional expiry date.
 */
using System;

namespace TransferProfiles.Schedules
{
    public class ApplicationStartupSchedule : ITransferSchedule
    {
        public string Name { get; set; }
        public bool IsToPerformAutomatedTransfer { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime ExpireDate { get; set; }
        public bool EnableExpireDate { get; set; }
    }
}
