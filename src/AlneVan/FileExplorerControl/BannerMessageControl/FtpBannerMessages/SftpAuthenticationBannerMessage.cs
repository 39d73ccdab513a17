using System.Windows;
using AlneVan.StringResources;

namespace AlneVan.FileExplorerControl.BannerMessageControl.FtpBannerMessages
{
    /// <summary>
    /// An SFTP sign-in problem. The sign-in details are part of the FTP server settings, so the link
    /// asks for that page.
    /// </summary>
    public class SftpAuthenticationBannerMessage : FtpServerSettingsBannerMessage
    {
    }

    /// <summary>
    /// Shown when SFTP sign-in fails over private key details. The headline is the shared
    /// ConnectionFailed text, and LinkText carries the specific cause.
    /// </summary>
    public class IncorrectPrivateKeyDetailsBannerMsg : SftpAuthenticationBannerMessage
    {

        public IncorrectPrivateKeyDetailsBannerMsg()
            : base()
        {
            Text = Strings.ConnectionFailed;
            LinkText = Strings.IncorrectPrivateKeyDetails;
        }

    }

    /// <summary>
    /// Uses the same headline as the key-details banner, so only LinkText tells these two failures
    /// apart.
    /// </summary>
    public class PartialAuthenticationBannerMsg : SftpAuthenticationBannerMessage
    {
        public PartialAuthenticationBannerMsg()
            : base()
        {
            Text = Strings.ConnectionFailed;
            LinkText = Strings.PleaseSelectBothAuthenticationMethods;
        }
    }
}
