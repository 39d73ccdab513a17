using System;
using FtpTransferCore.ClientSettings;

namespace FtpTransferCore.FtpComponentContract
{
    /// <summary>
    /// Asks the owner of the connection for a client; the handler sets FtpClient.
    /// </summary>
    public class BorrowFtpClientRequestedEventArgs : EventArgs
    {
        public BorrowFtpClientRequestedEventArgs(IFtpConnectionSettings connectionSettings)
        {
            ConnectionSettings = connectionSettings;
        }

        public IFtpConnectionSettings ConnectionSettings { get; private set; }
        public IFtpClient FtpClient { get; set; }
    }
}
