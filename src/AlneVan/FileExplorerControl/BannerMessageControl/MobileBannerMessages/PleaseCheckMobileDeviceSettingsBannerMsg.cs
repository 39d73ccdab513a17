/*
 * Connection-failed banner for a mobile device whose link text asks the user to check the device
 * settings. It overrides nothing, so it uses FtpServerSettingsBannerMessage's link handling
 * unchanged.
 */
using AlneVan.FileExplorerControl.BannerMessageControl.FtpBannerMessages;
using AlneVan.StringResources;

namespace AlneVan.FileExplorerControl.BannerMessageControl.MobileBannerMessages
{
    public class PleaseCheckMobileDeviceSettingsBannerMsg : FtpServerSettingsBannerMessage
    {
        public PleaseCheckMobileDeviceSettingsBannerMsg()
        {
            Text = Strings.ConnectionFailed;
            LinkText = Strings.PleaseCheckMobileDeviceSettings;
        }
    }
}
