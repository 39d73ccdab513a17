using FtpTransferCore.FtpComponentContract.Enums;

namespace FtpTransferCore.ClientSettings
{
    public interface IFtpConnectionSettings
    {
        string Host { get; set; }
        int Port { get; set; }
        string UserName { get; set; }
        string Password { get; set; }
        FtpProtocol Protocol { get; set; }
        /// <summary>
        /// Passive mode for FTP and FTPS; SFTP has no such mode.
        /// </summary>
        bool IsPassiveMode { get; set; }
    }
}
