using System;
using System.Collections.Generic;
using FtpTransferCore.FtpComponentContract.Enums;

namespace FtpTransferCore
{
    /// <summary>
    /// A connection to an FTP, FTPS or SFTP server. Remote paths are absolute, with '/' separators.
    /// </summary>
    public interface IFtpClient : IDisposable
    {
        void SetFtpMode(FtpMode mode);
        bool IsToUsePassiveMode();
        void Connect();
        /// <summary>
        /// Full paths of the folders directly inside the given folder.
        /// </summary>
        IList<string> GetSubFolders(string path);
        /// <summary>
        /// Full paths of the files in the given folder and in every folder under it.
        /// </summary>
        IList<string> GetFiles(string path);
        /// <summary>
        /// Overwrites the remote file and creates its folder if needed.
        /// </summary>
        void Upload(string localPath, string remotePath);
        /// <summary>
        /// Overwrites the local file and creates its folder if needed.
        /// </summary>
        void Download(string remotePath, string localPath);
        bool Exists(string remotePath);
    }
}
