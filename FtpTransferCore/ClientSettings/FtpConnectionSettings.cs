/*
 * Holds the host, login, protocol and mode for one server connection. The constructor starts the
 * port at 21 with passive mode on; Protocol starts as Ftp, the enum's first value.
 */
using FtpTransferCore.FtpComponentContract.Enums;

namespace FtpTransferCore.ClientSettings
{
    public class FtpConnectionSettings : IFtpConnectionSettings
    {
        public FtpConnectionSettings()
        {
            Port = 21;
            IsPassiveMode = true;
        }

        public string Host { get; set; }
        public int Port { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public FtpProtocol Protocol { get; set; }
        public bool IsPassiveMode { get; set; }
    }
}
