/*
 * Names the five action groups that the tests map to report labels.
 */
namespace AlneVan.TransferReport
{
    public enum ActionGroups
    {
        Transfer,
        Conflict,
        DeleteOrMove,
        Failed,
        Rename
    }
}
