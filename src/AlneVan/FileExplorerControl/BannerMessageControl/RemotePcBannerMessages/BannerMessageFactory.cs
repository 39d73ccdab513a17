/*
 * Remote-PC counterpart of the mobile factory, with the same class name in another namespace. Each
 * method builds a new banner and returns it as BannerMessage, keeping no state.
 */
using AlneVan.FileExplorerControl.BannerMessageControl.FtpBannerMessages;

namespace AlneVan.FileExplorerControl.BannerMessageControl.RemotePcBannerMessages
{
    public static class BannerMessageFactory
    {
        /// <summary>
        /// Resolves to the remote-PC ConnectionTimeOutBannerMsg in this namespace, not to the
        /// mobile class of the same name.
        /// </summary>
        public static BannerMessage GetConnectionTimeOutBannerMsg()
        {
            return new ConnectionTimeOutBannerMsg();
        }

        public static BannerMessage GetWrongPasswordBannerMsg()
        {
            return new WrongPasswordBannerMsg();
        }

        public static BannerMessage GetNetworkNotAvailableBannerMsg()
        {
            return new NetworkNotAvailableBannerMsg();
        }

        public static BannerMessage GetPleaseCheckRemotePcSettingsBannerMsg()
        {
            return new PleaseCheckRemotePcSettingsBannerMsg();
        }

        public static BannerMessage GetRemotePcNotFoundInNetworkBannerMsg()
        {
            return new RemotePcNotFoundInNetworkBannerMsg();
        }

        /// <summary>
        /// This is the only method that takes an argument: the host is appended to the banner text.
        /// </summary>
        public static BannerMessage PleaseRunAfmBannerMsg(string host)
        {
            return new PleaseRunAfmBannerMsg(host);
        }
    }
}
