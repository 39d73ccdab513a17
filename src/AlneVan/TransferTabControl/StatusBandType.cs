/*
 * Connection states a tab shows; None leaves its status band uncoloured.
 */
namespace AlneVan.TransferTabControl
{
    public enum StatusBandType
    {
        None,
        Transferring,
        Connected,
        Refused,
        Failed,
        Connecting
    }
}
