/*
 * Implements IFtpClient for SFTP over SSH.NET, logging in with the settings' user name and
 * password. Listings come from ListDirectory, with IsSubFolder dropping the '.' and '..' entries,
 * and GetFiles walks subfolders by calling itself. Upload first creates each missing folder on the
 * remote path, and Download creates the local folder; both then stream the file and overwrite any
 * existing one. No method connects by itself, so Connect must come first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FtpTransferCore;
using FtpTransferCore.ClientSettings;
using FtpTransferCore.FtpComponentContract.Enums;
using Renci.SshNet.Sftp;
using SshNetSftpClient = Renci.SshNet.SftpClient;

namespace RebexFtpComponent
{
    /// <summary>
    /// SFTP over SSH.NET, with password login.
    /// </summary>
    public class SftpClient : IFtpClient
    {
        private readonly IFtpConnectionSettings _settings;
        private readonly SshNetSftpClient _client;

        public SftpClient(IFtpConnectionSettings settings)
        {
            _settings = settings;
            _client = new SshNetSftpClient(settings.Host, settings.Port, settings.UserName, settings.Password);
        }

        /// <summary>
        /// SFTP has no active or passive mode.
        /// </summary>
        public void SetFtpMode(FtpMode mode)
        {
            // Always throws, so a caller must check the protocol before setting a mode.
            throw new NotSupportedException();
        }

        public bool IsToUsePassiveMode()
        {
            return _settings.IsPassiveMode;
        }

        public void Connect()
        {
            _client.Connect();
        }

        public IList<string> GetSubFolders(string path)
        {
            return _client.ListDirectory(path).Where(IsSubFolder).Select(f => f.FullName).ToList();
        }

        public IList<string> GetFiles(string path)
        {
            var files = new List<string>();
            foreach (var item in _client.ListDirectory(path))
            {
                if (item.IsRegularFile)
                {
                    files.Add(item.FullName);
                }
                else if (IsSubFolder(item))
                {
                    // Depth-first: a subfolder's files join the list at the point where the folder
                    // appears in the listing. Entries that are neither regular files nor folders
                    // are skipped.
                    files.AddRange(GetFiles(item.FullName));
                }
            }
            return files;
        }

        /// <summary>
        /// A folder in a listing, other than the listed folder itself and its parent.
        /// </summary>
        private static bool IsSubFolder(ISftpFile item)
        {
            // Without the '.' and '..' checks, GetFiles would list the same folder again and never
            // finish.
            return item.IsDirectory && item.Name != "." && item.Name != "..";
        }

        public void Upload(string localPath, string remotePath)
        {
            // Keeps the text up to and including the last '/', so '/a/b/c.txt' gives '/a/b/'. A
            // path with no '/' gives an empty string, and no folder is created.
            CreateRemoteFolder(remotePath.Substring(0, remotePath.LastIndexOf('/') + 1));
            using (FileStream stream = File.OpenRead(localPath))
            {
                _client.UploadFile(stream, remotePath, true);
            }
        }

        private void CreateRemoteFolder(string path)
        {
            string folder = string.Empty;
            foreach (string name in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Builds rooted prefixes one level at a time, so '/a/b/' checks '/a' and then
                // '/a/b'.
                folder += "/" + name;
                if (!_client.Exists(folder))
                {
                    _client.CreateDirectory(folder);
                }
            }
        }

        public void Download(string remotePath, string localPath)
        {
            // GetFullPath makes a bare file name resolve to the current folder rather than an
            // empty directory name. CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(localPath)));
            // File.Create truncates an existing local file before the download writes to it.
            using (FileStream stream = File.Create(localPath))
            {
                _client.DownloadFile(remotePath, stream);
            }
        }

        public bool Exists(string remotePath)
        {
            return _client.Exists(remotePath);
        }

        public void Dispose()
        {
            _client.Dispose();
        }
    }
}
