/*
 * Two-line banner: connection failed, then the remote PC IP address not found in the network. It
 * uses AlneVan resources, not FtpTransferCore ones.
 */
using AlneVan.StringResources;

namespace AlneVan.FileExplorerControl.BannerMessageControl.RemotePcBannerMessages
{
    public class RemotePcNotFoundInNetworkBannerMsg : BannerMessage
    {
        public RemotePcNotFoundInNetworkBannerMsg()
        {
            Text =  string.Format("{0}{1}{2}", Strings.ConnectionFailed, System.Environment.NewLine, Strings.RemotePcIpAddressNotFoundInNetwork);
        }
    }
}
