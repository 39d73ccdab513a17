/*
 * Remote-PC connection-failed banner whose link text points the user to the remote PC settings,
 * using FtpTransferCore strings.
 */
using FtpTransferCore.StringResources;
using AlneVan.FileExplorerControl.BannerMessageControl.FtpBannerMessages;

namespace AlneVan.FileExplorerControl.BannerMessageControl.RemotePcBannerMessages
{
    public class PleaseCheckRemotePcSettingsBannerMsg : FtpServerSettingsBannerMessage
    {
        public PleaseCheckRemotePcSettingsBannerMsg()
        {
            // A lone {0} format returns the resource text unchanged, or an empty string if that
            // text is null.
            Text = string.Format("{0}", Strings.ConnectionFailed);
            LinkText = Strings.PleaseCheckRemotePcSettings;
        }
    }
}
