using System;

namespace FtpTransferCore.FileFolderConflictResolution
{
    public class DirConflictResolutionEventArgs : EventArgs
    {
        public DirConflictResolutionEventArgs(string srcFolderDetails, string destFolderDetails)
        {
            SrcFolderDetails = srcFolderDetails;
            DestFolderDetails = destFolderDetails;
        }

        /// <summary>
        /// The source folder's path.
        /// </summary>
        public string SrcFolderDetails { get; }
        /// <summary>
        /// The destination folder's path.
        /// </summary>
        public string DestFolderDetails { get; }
        public FolderConflictResolution ActionToPerform { get; set; }
    }
}
