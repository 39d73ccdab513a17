/*
 * Wraps a FluentFTP client behind IFtpClient for FTP and FTPS. The constructor copies the host,
 * login and port into the FluentFTP client, turns on explicit TLS for FTPS and sets the
 * data-connection mode, all without connecting, so Connect must run before any listing or
 * transfer. Upload and Download turn a Failed status into an IOException carrying the remote path,
 * and Dispose releases the FluentFTP client.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FluentFTP;
using FtpTransferCore.ClientSettings;
using FtpTransferCore.FtpComponentContract.Enums;
using FluentClient = FluentFTP.FtpClient;

namespace FtpTransferCore
{
    /// <summary>
    /// FTP, or FTPS with explicit TLS, over FluentFTP.
    /// </summary>
    internal class FtpClient : IFtpClient
    {
        private readonly IFtpConnectionSettings _settings;
        private readonly FluentClient _client;

        public FtpClient(IFtpConnectionSettings settings)
        {
            _settings = settings;
            _client = new FluentClient(settings.Host, settings.UserName, settings.Password, settings.Port);
            if (settings.Protocol == FtpProtocol.Ftps)
            {
                _client.Config.EncryptionMode = FtpEncryptionMode.Explicit;
            }
            SetFtpMode(settings.IsPassiveMode ? FtpMode.Passive : FtpMode.Active);
        }

        public void SetFtpMode(FtpMode mode)
        {
            // Passive maps to FluentFTP's AutoPassive and Active to AutoActive.
            _client.Config.DataConnectionType = mode == FtpMode.Passive ? FtpDataConnectionType.AutoPassive : FtpDataConnectionType.AutoActive;
        }

        public bool IsToUsePassiveMode()
        {
            // Reports the stored setting, not a mode applied later through SetFtpMode.
            return _settings.IsPassiveMode;
        }

        public void Connect()
        {
            _client.Connect();
        }

        public IList<string> GetSubFolders(string path)
        {
            return _client.GetListing(path).Where(item => item.Type == FtpObjectType.Directory).Select(item => item.FullName).ToList();
        }

        public IList<string> GetFiles(string path)
        {
            // Unlike GetSubFolders, this lists recursively, so files in every nested folder come
            // back, and folder entries are dropped.
            return _client.GetListing(path, FtpListOption.Recursive).Where(item => item.Type == FtpObjectType.File).Select(item => item.FullName).ToList();
        }

        public void Upload(string localPath, string remotePath)
        {
            // Overwrite replaces an existing remote file and true creates missing remote folders.
            // Only Failed throws, so a Skipped status returns normally.
            if (_client.UploadFile(localPath, remotePath, FtpRemoteExists.Overwrite, true) == FtpStatus.Failed)
            {
                throw new IOException(remotePath);
            }
        }

        public void Download(string remotePath, string localPath)
        {
            if (_client.DownloadFile(localPath, remotePath) == FtpStatus.Failed)
            {
                throw new IOException(remotePath);
            }
        }

        public bool Exists(string remotePath)
        {
            return _client.FileExists(remotePath);
        }

        public void Dispose()
        {
            _client.Dispose();
        }
    }
}
