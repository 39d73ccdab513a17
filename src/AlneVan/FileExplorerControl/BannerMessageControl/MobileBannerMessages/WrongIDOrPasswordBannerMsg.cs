/*
 * Connection-refused banner for a mobile device whose link text reports a wrong ID or password.
 * Link handling comes unchanged from FtpServerSettingsBannerMessage.
 */
using AlneVan.FileExplorerControl.BannerMessageControl.FtpBannerMessages;
using AlneVan.StringResources;

namespace AlneVan.FileExplorerControl.BannerMessageControl.MobileBannerMessages
{
    public class WrongIDOrPasswordBannerMsg : FtpServerSettingsBannerMessage
    {
        public WrongIDOrPasswordBannerMsg()
        {
            Text = Strings.ConnectionRefused;
            LinkText = Strings.WrongIDOrPasswordForMobileDevice;
        }
    }
}
