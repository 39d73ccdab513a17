using FtpTransferCore.ClientSettings;

namespace TransferProfiles
{
    public class FtpConnectionSettingsEx : IFtpConnectionSettingsEx
    {
        public FtpConnectionSettings FtpConnectionSettings { get; set; } = new FtpConnectionSettings();
    }
}
