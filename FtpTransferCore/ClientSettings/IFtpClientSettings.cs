namespace FtpTransferCore.ClientSettings
{
    /// <summary>
    /// A side reached over FTP, FTPS or SFTP.
    /// </summary>
    public interface IFtpClientSettings : IClientSettings
    {
        FtpConnectionSettings FtpConnectionSettings { get; set; }
    }
}
