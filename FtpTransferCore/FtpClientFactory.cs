/*
 * Picks the client for a connection: SFTP goes to the given component factory, every other
 * protocol to the FluentFTP-based FtpClient. Neither client is connected yet; the caller must call
 * Connect and later dispose the client.
 */
using FtpTransferCore.ClientSettings;
using FtpTransferCore.FtpComponentContract.Enums;
using RebexFtpComponent;

namespace FtpTransferCore
{
    public class FtpClientFactory
    {
        public static readonly FtpClientFactory Instance = new FtpClientFactory();

        private FtpClientFactory()
        {
        }

        /// <summary>
        /// Builds a client for the settings' protocol without connecting it.
        /// </summary>
        public IFtpClient CreateClient(ComponentFactory componentFactory, IFtpConnectionSettings settings)
        {
            if (settings.Protocol == FtpProtocol.Sftp)
            {
                return componentFactory.CreateSftpClient(settings);
            }
            return new FtpClient(settings);
        }
    }
}
