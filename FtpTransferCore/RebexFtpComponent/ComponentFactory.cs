/*
 * Shared factory for the SFTP client. The private constructor leaves Instance as the only object,
 * and CreateSftpClient returns a client that is not yet connected.
 */
using FtpTransferCore;
using FtpTransferCore.ClientSettings;

namespace RebexFtpComponent
{
    /// <summary>
    /// Builds the clients of this namespace.
    /// </summary>
    public class ComponentFactory
    {
        public static readonly ComponentFactory Instance = new ComponentFactory();

        private ComponentFactory()
        {
        }

        public IFtpClient CreateSftpClient(IFtpConnectionSettings settings)
        {
            return new SftpClient(settings);
        }
    }
}
