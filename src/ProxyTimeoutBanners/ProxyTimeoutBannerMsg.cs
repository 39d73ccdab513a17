/*
 * Banner for a proxy server that did not respond in time; it sets Text only.
 */
using System;
using System.Windows;
using AlneVan;
using AlneVan.FileExplorerControl.BannerMessageControl.FtpBannerMessages;
using AlneVan.StringResources;

namespace ProxyTimeoutBanners
{
    internal class ProxyTimeoutBannerMsg : ProxyBannerMessage
    {
        public ProxyTimeoutBannerMsg()
        {
            // The format puts a space on each side of the line break.
            Text = string.Format("{0} {1} {2}", Strings.ConnectionTimeout, Environment.NewLine, Strings.ProxyServerDidNotRespond);
        }
    }
}
