namespace FtpTransferCore.ClientSettings
{
    /// <summary>
    /// The connection to a phone's FTP server; the transfer queue gives it its own number of channels.
    /// </summary>
    public class MobileConnectionSettings : FtpConnectionSettings
    {
    }
}
