using AlneVan.FileExplorerControl.BannerMessageControl;
using AlneVan.StringResources;

namespace AlneVan.FileExplorerControl.FtpBannerMessages
{
    /// <summary>
    /// Shown while a folder is being connected to or listed.
    /// </summary>
    public class PleaseWaitBannerMsg : BannerMessage
    {
        public PleaseWaitBannerMsg()
        {
            Text = Strings.PleaseWait;
        }
    }
}
