namespace FtpTransferCore.FtpComponentContract.Enums
{
    /// <summary>
    /// Shown upper-cased by the settings page.
    /// </summary>
    public enum FtpProtocol
    {
        Ftp,
        Ftps,
        Sftp
    }
}
