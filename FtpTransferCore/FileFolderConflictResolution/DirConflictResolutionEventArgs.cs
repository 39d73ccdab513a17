/*
 * Carries a folder conflict to its handlers. The source and destination paths are fixed at
 * construction, and a handler answers by setting ActionToPerform. If no handler sets it,
 * ActionToPerform keeps its default value, Merge, the first member of FolderConflictResolution.
 */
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
        public string SrcFolderDetails { get; private set; }
        /// <summary>
        /// The destination folder's path.
        /// </summary>
        public string DestFolderDetails { get; private set; }
        public FolderConflictResolution ActionToPerform { get; set; }
    }
}
