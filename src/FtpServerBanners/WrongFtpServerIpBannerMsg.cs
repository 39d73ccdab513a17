/*
 * Connection-failed banner whose link text reports a wrong FTP server IP address; link handling
 * comes from FtpServerSettingsBannerMessage.
 */
using AlneVan.FileExplorerControl.BannerMessageControl;
using AlneVan.StringResources;

namespace FtpServerBanners
{
    class WrongFtpServerIpBannerMsg : FtpServerSettingsBannerMessage
    {
        public WrongFtpServerIpBannerMsg()
        {
            Text = Strings.ConnectionFailed;
            LinkText = Strings.WrongIpAddressOfFtpServer;
        }
    }
}
