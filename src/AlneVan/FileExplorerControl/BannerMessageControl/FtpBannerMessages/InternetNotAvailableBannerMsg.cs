/*
 * Banner for a missing Internet connection; LinkText stays null, so no link shows.
 */
using AlneVan.StringResources;

namespace AlneVan.FileExplorerControl.BannerMessageControl.FtpBannerMessages
{
    public class InternetNotAvailableBannerMsg : BannerMessage
    {
        public InternetNotAvailableBannerMsg()
        {
            Text = Strings.InternetNotAvailable;
        }
    }
}
