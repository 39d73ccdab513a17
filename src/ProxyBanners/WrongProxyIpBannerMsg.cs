/*
 * Connection-failed banner whose link text reports a wrong proxy server IP address; it derives
 * from ProxyBannerMessage.
 */
using AlneVan.FileExplorerControl.BannerMessageControl.FtpBannerMessages;
using AlneVan.StringResources;

namespace ProxyBanners
{
    class WrongProxyIpBannerMsg : ProxyBannerMessage
    {
        public WrongProxyIpBannerMsg()
        {
            Text = Strings.ConnectionFailed;
            LinkText = Strings.WrongIpAddressOfProxyServer;
        }
    }
}
