namespace FtpTransferCore.ClientSettings
{
    /// <summary>
    /// A phone, reached through the FTP server its app runs.
    /// </summary>
    public class MobileClientSettings : IFtpClientSettings
    {
        public MobileClientSettings()
        {
            FtpConnectionSettings = new MobileConnectionSettings();
        }

        public string CurrentWorkingDirectory { get; set; }
        public string ClientName { get; set; }
        public FtpConnectionSettings FtpConnectionSettings { get; set; }
    }
}
