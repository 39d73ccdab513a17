namespace FtpTransferCore.TransferRequest
{
    /// <summary>
    /// What an automated transfer does with a file that already exists at the destination.
    /// </summary>
    public enum FileConflictResolution
    {
        ResumeTransfer,
        ResumeTransferIfFileHasBeenModified,
        Rename,
        SkipFile,
        OverwriteIfNewer
    }
}
