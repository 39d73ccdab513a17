/*
 * Choice of transfer channels, stored as a nullable value where null means unchosen.
 */
namespace AfmDatabaseLayer
{
    public enum NumberOfTransferChannels
    {
        One
    }
}
