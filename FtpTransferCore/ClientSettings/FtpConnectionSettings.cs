using FtpTransferCore.FtpComponentContract.Enums;

namespace FtpTransferCore.ClientSettings
{
    public class FtpConnectionSettings : IFtpConnectionSettings
    {
        public string Host { get; set; }
        public int Port { get; set; } = 21;
        public string UserName { get; set; }
        public string Password { get; set; }
        public FtpProtocol Protocol { get; set; }
        public bool IsPassiveMode { get; set; } = true;
    }
}
