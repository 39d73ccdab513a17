namespace FtpTransferCore.FileFolderConflictResolution
{
    /// <summary>
    /// The answer to a file that already exists at the destination of a queued transfer.
    /// </summary>
    public enum FileConflictResolution
    {
        Overwrite,
        Skip
    }
}
