/*
 * Banner for a missing network; LinkText stays null, so no link shows.
 */
using AlneVan.StringResources;

namespace AlneVan.FileExplorerControl.BannerMessageControl.FtpBannerMessages
{
    public class NetworkNotAvailableBannerMsg : BannerMessage
    {
        public NetworkNotAvailableBannerMsg()
        {
            Text = Strings.NetworkNotAvailable;
        }
    }
}
