/*
 * Builds the banner shown when the FTP server refuses the connection, with link text saying the
 * username or password is wrong.
 */
using System.Windows;

namespace AlneVan.FileExplorerControl.BannerMessageControl.FtpBannerMessages
{
    public class WrongFtpServerCredentialsBannerMsg : FtpServerSettingsBannerMessage
    {
        public WrongFtpServerCredentialsBannerMsg()
        {
            Text = StringResources.Strings.ConnectionRefused;
            LinkText = StringResources.Strings.WrongUsernameOrPasswordForFtpServer;
        }
    }
}
