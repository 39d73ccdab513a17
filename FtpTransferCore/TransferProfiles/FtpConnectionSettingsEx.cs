/*
 * Wraps a server's connection settings; the constructor creates them with port 21 and passive mode
 * on.
 */
using FtpTransferCore.ClientSettings;

namespace TransferProfiles
{
    public class FtpConnectionSettingsEx : IFtpConnectionSettingsEx
    {
        public FtpConnectionSettingsEx()
        {
            FtpConnectionSettings = new FtpConnectionSettings();
        }

        public FtpConnectionSettings FtpConnectionSettings { get; set; }
    }
}
