/*
 * Whether a queued transfer request covers one file or a whole folder.
 */
namespace FtpTransferCore.TransferRequest
{
    public enum TransferItemType
    {
        File,
        Folder
    }
}
