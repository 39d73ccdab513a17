/*
 * Banner for an SFTP connection failure where password authentication is not supported; the
 * headline goes in Text and the reason in LinkText.
 */
using System.Windows;
using AlneVan.FileExplorerControl.BannerMessageControl.FtpBannerMessages;
using AlneVan.StringResources;

namespace PasswordAuthBanners
{
    internal class PasswordAuthNotSupportedBannerMsg : SftpAuthenticationBannerMessage
    {
        public PasswordAuthNotSupportedBannerMsg()
            : base()
        {
            Text = Strings.ConnectionFailed;
            LinkText = Strings.PasswordAuthenticationNotSupported;
        }
    }
}
