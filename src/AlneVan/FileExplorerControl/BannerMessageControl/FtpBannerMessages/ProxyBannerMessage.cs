namespace AlneVan.FileExplorerControl.BannerMessageControl.FtpBannerMessages
{
    /// <summary>
    /// A proxy problem. The proxy details are part of the FTP server settings, so the link asks for
    /// that page.
    /// </summary>
    public class ProxyBannerMessage : FtpServerSettingsBannerMessage
    {
    }
}
