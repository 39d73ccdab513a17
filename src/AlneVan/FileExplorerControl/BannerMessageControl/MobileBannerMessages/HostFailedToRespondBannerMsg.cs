using System;
using FtpTransferCore.StringResources;

namespace AlneVan.FileExplorerControl.BannerMessageControl.MobileBannerMessages
{
    public class HostFailedToRespondBannerMsg : BannerMessage
    {
        public HostFailedToRespondBannerMsg()
        {
            // These strings come from FtpTransferCore's resources, not the AlneVan ones that
            // most of these banners use.
            Text = string.Format("{0}{1}{2}", Strings.ConnectionFailed, Environment.NewLine, Strings.WrongIDOrMobileDeviceMayNotBePresentInTheSameNetworkAsYourPC);
        }
    }
}
