namespace FtpTransferCore.ClientSettings
{
    /// <summary>
    /// Another PC, reached through the FTP server it runs.
    /// </summary>
    public class RemotePcClientSettings : IFtpClientSettings
    {
        public RemotePcClientSettings()
        {
            FtpConnectionSettings = new FtpConnectionSettings();
        }

        public string CurrentWorkingDirectory { get; set; }
        public string ClientName { get; set; }
        public FtpConnectionSettings FtpConnectionSettings { get; set; }
    }
}
