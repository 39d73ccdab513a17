namespace FtpTransferCore.TransferRequest
{
    /// <summary>
    /// One file or folder to copy from SourceDirPath to DestinationDirPath.
    /// </summary>
    public interface ITransferRequest
    {
        string SourceDirPath { get; }
        string SourceItemName { get; }
        string DestinationDirPath { get; }
        TransferItemType Type { get; }
        bool IsUpload { get; }
    }
}
