/*
 * Describes a server side of a transfer: its working folder, display name and connection settings.
 * The constructor fills the connection settings with a new object, which starts on port 21 with
 * passive mode on.
 */
namespace FtpTransferCore.ClientSettings
{
    /// <summary>
    /// An FTP, FTPS or SFTP server.
    /// </summary>
    public class FtpClientSettings : IFtpClientSettings
    {
        public FtpClientSettings()
        {
            FtpConnectionSettings = new FtpConnectionSettings();
        }

        public string CurrentWorkingDirectory { get; set; }
        public string ClientName { get; set; }
        public FtpConnectionSettings FtpConnectionSettings { get; set; }
    }
}
