namespace FtpTransferCore.ClientSettings
{
    /// <summary>
    /// An FTP, FTPS or SFTP server.
    /// </summary>
    public class FtpClientSettings : IFtpClientSettings
    {
        public string CurrentWorkingDirectory { get; set; }
        public string ClientName { get; set; }
        public FtpConnectionSettings FtpConnectionSettings { get; set; } = new FtpConnectionSettings();
    }
}
