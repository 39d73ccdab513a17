/*
 * Marks a transfer profile as automated; it adds no members.
 */
namespace TransferProfiles
{
    public interface IAutomatedTransferProfile : ITransferProfile
    {
    }
}
