/*
 * Builds a four-line banner: the root-folder heading, then two possible causes separated by a line
 * holding only the OR text.
 */
using System;
using AlneVan.StringResources;

namespace AlneVan.FileExplorerControl.BannerMessageControl.MobileBannerMessages
{
    public class RootFolderNotAccessibleBannerMsg : BannerMessage
    {
        public RootFolderNotAccessibleBannerMsg()
        {
            // The two causes are joined first and then appended under the heading, giving heading
            // / storage denied / OR / provider blocking.
            var networkProviderIsBlockingConnectionMsg = string.Format("{0}{1}{2}{3}{4}", Strings.StorageAccessDeniedToPcToMobileApp, System.Environment.NewLine, Strings.OR, System.Environment.NewLine,
                    Strings.YourPhoneNetworkProviderIsBlockingtheConnection);
            Text = string.Format("{0}{1}{2}", Strings.RootFolderNotAccessible, Environment.NewLine, networkProviderIsBlockingConnectionMsg);
        }
    }
}
