/*
 * Supplies banners for failures when connecting to a mobile device. Each method builds one
 * concrete banner and returns it typed as the BannerMessage base, so callers depend only on that
 * base. The class keeps no state, and every call constructs a new object, so a caller can change
 * or hold one banner without affecting the others.
 */
using AlneVan.FileExplorerControl.BannerMessageControl.FtpBannerMessages;
using AndroidUpdateBanners;
using SdCardBanners;

namespace AlneVan.FileExplorerControl.BannerMessageControl.MobileBannerMessages
{
    public static class BannerMessageFactory
    {
        public static BannerMessage GetConnectionTimeOutBannerMsg()
        {
            return new ConnectionTimeOutBannerMsg();
        }

        public static BannerMessage GetWrongIDOrPasswordBannerMsg()
        {
            return new WrongIDOrPasswordBannerMsg();
        }

        public static BannerMessage GetNetworkNotAvailableBannerMsg()
        {
            return new NetworkNotAvailableBannerMsg();
        }

        public static BannerMessage GetPleaseCheckMobileDeviceSettingsBannerMsg()
        {
            return new PleaseCheckMobileDeviceSettingsBannerMsg();
        }

        public static BannerMessage GetRootFolderNotAccessibleBannerMsg()
        {
            return new RootFolderNotAccessibleBannerMsg();
        }

        public static BannerMessage GetHostFailedToRespondBannerMsg()
        {
            return new HostFailedToRespondBannerMsg();
        }

        public static BannerMessage GetInternetNotAvailableBannerMsg()
        {
            return new InternetNotAvailableBannerMsg();
        }

        public static BannerMessage GetSDCardNotFoundBannerMsg()
        {
            return new SDCardNotFoundBannerMsg();
        }

        /// <summary>
        /// Clicking the link on this banner opens a support page in the browser, picked by the
        /// current culture's language.
        /// </summary>
        public static BannerMessage GetUpdateAndroidVersionBannerMsg()
        {
            return new UpdateAndroidVersionBannerMsg();
        }

        /// <summary>
        /// The returned SdCardPermissionBannerMsg starts with no link handlers, so clicking its
        /// link does nothing until a handler is added with AddLinkClicked.
        /// </summary>
        public static BannerMessage GetSDCardStoragePermissionsNotAllowedBannerMsg()
        {
            return new SdCardPermissionBannerMsg();
        }
    }
}
