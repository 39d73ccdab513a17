/*
 * Remote-PC timeout banner with two lines, the timeout heading and then the did-not-respond
 * detail, both taken from FtpTransferCore resources.
 */
using FtpTransferCore.StringResources;

namespace AlneVan.FileExplorerControl.BannerMessageControl.RemotePcBannerMessages
{
    public class ConnectionTimeOutBannerMsg : BannerMessage
    {
        public ConnectionTimeOutBannerMsg()
        {
            Text = string.Format("{0}{1}{2}", Strings.ConnectionTimeout, System.Environment.NewLine, Strings.RemotePcDidNotRespond);
        }
    }
}
