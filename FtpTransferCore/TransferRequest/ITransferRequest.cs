namespace FtpTransferCore.TransferRequest
{
    /// <summary>
    /// One file or folder to copy from SourceDirPath to DestinationDirPath.
    /// </summary>
    public interface ITransferRequest
    {
    }
}
