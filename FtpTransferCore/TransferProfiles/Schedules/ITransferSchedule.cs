/*
 * Shared members of all schedules: a name and the automated-transfer flag.
 */
namespace TransferProfiles.Schedules
{
    public interface ITransferSchedule
    {
        string Name { get; set; }
        bool IsToPerformAutomatedTransfer { get; set; }
    }
}
