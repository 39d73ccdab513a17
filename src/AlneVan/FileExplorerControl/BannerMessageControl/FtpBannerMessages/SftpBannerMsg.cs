namespace AlneVan.FileExplorerControl.BannerMessageControl.FtpBannerMessages
{
    /// <summary>
    /// An SFTP problem. The protocol is chosen in the FTP server settings, so the link asks for that
    /// page unless a subclass handles the click itself.
    /// </summary>
    public class SftpBannerMsg : FtpServerSettingsBannerMessage
    {
    }
}
