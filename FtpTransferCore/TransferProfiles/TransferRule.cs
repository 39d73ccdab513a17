/*
 * Direction of an automated transfer; None is the default.
 */
namespace TransferProfiles
{
    public enum TransferRule
    {
        None,
        LeftToRight,
        RightToLeft,
        Bidirectional,
        Synchronize
    }
}
