/*
 * Two states of the transfer queue; Stopped is the default, zero.
 */
namespace AlneVan.TransferQueueControl
{
    public enum TransferQueueStatus
    {
        Stopped = 0,
        Transferring
    }
}
