/*
 * Banner for a connection refused through the proxy, with link text saying the proxy username or
 * password is wrong.
 */
using System.Windows;
using AlneVan.FileExplorerControl.BannerMessageControl.FtpBannerMessages;
using AlneVan.StringResources;

namespace ProxyCredentialBanners
{
    internal class ProxyCredentialsBannerMsg : ProxyBannerMessage
    {
        public ProxyCredentialsBannerMsg()
        {
            Text = Strings.ConnectionRefused;
            LinkText = Strings.WrongUsernameOrPasswordForProxyServer;
        }
    }
}
