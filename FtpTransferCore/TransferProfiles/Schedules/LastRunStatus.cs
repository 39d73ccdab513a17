/*
 * Outcome of a schedule's last run; only a manual call-off is defined.
 */
namespace TransferProfiles.Schedules
{
    public enum LastRunStatus
    {
        CalledOffManually
    }
}
