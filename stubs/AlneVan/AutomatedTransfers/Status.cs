// Part of the stand-in for the automated-transfer engine (see AutomatedTransferControl.cs).
namespace AlneVan.AutomatedTransfers
{
    public enum Status
    {
        Finished,
        Transferring,
        Scanning,
        Connected,
        ConnectionRefused,
        ConnectionFailed,
        Connecting,
        ManuallyStopped
    }
}
