using AlneVan.FileExplorerControl.BannerMessageControl;
using AlneVan.StringResources;

namespace AlneVan.FileExplorerControl.FtpBannerMessages
{
    public class FolderEmptyBannerMsg : BannerMessage
    {
        public FolderEmptyBannerMsg()
        {
            Text = Strings.ThisFolderIsEmpty;
        }
    }
}
