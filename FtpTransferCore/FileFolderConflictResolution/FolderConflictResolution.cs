namespace FtpTransferCore.FileFolderConflictResolution
{
    /// <summary>
    /// The answer to a folder that already exists at the destination of a queued transfer.
    /// </summary>
    public enum FolderConflictResolution
    {
        Merge,
        Skip
    }
}
