/*
 * Two-line connection-failed banner. The host is appended directly after the instruction text with
 * no separator, so the resource string must end with any spacing it needs.
 */
using FtpTransferCore.StringResources;

namespace AlneVan.FileExplorerControl.BannerMessageControl.RemotePcBannerMessages
{
    public class PleaseRunAfmBannerMsg : BannerMessage
    {
        public PleaseRunAfmBannerMsg(string host)
        {
            Text = string.Format("{0}{1}{2}{3}", Strings.ConnectionFailed, System.Environment.NewLine, FtpTransferCore.StringResources.Strings.PleaseRunAutoFtpManagerAndEnableRemoteTransferSettingOn, host);
        }
    }
}
