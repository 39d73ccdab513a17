/*
 * What an automated transfer does with each source file afterwards; NoAction is the default.
 */
namespace TransferProfiles
{
    public enum ActionAfterTransfer
    {
        NoAction,
        Delete,
        Move
    }
}
