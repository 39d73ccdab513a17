/*
 * Builds the mobile-device timeout text as two lines: the timeout heading, then the
 * device-did-not-respond detail.
 */
using AlneVan.StringResources;

namespace AlneVan.FileExplorerControl.BannerMessageControl.MobileBannerMessages
{
    public class ConnectionTimeOutBannerMsg : BannerMessage
    {
        public ConnectionTimeOutBannerMsg()
        {
            Text = string.Format("{0}{1}{2}", Strings.ConnectionTimeout, System.Environment.NewLine, Strings.MobileDeviceDidNotRespond);
        }
    }
}
