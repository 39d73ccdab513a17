/*
 * Recurrence kinds for a task-scheduler schedule, from one-time to weekly.
 */
namespace TransferProfiles.Schedules
{
    public enum ScheduleType
    {
        Onetime,
        Daily,
        Hourly,
        Minutes,
        Weekly
    }
}
