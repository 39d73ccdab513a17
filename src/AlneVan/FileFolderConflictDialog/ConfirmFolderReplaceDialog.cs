using System;
using AlneVan.StringResources;
using FtpTransferCore.FileFolderConflictResolution;

namespace AlneVan.FileFolderConflictDialog
{
    /// <summary>
    /// Asks whether a folder that exists at the destination is merged with the source folder or skipped.
    /// </summary>
    public class ConfirmFolderReplaceDialog : ConfirmReplaceDialog<FolderConflictResolution>
    {
        /// <param name="waitedTime">How long the conflict has already waited; the dialog does not use it.</param>
        public ConfirmFolderReplaceDialog(string srcFolderDetails, string destFolderDetails, TimeSpan waitedTime)
            : base(string.Format(Strings.FolderAlreadyExists, destFolderDetails, srcFolderDetails), FolderConflictResolution.Skip,
                (FolderConflictResolution.Merge, Strings.Merge), (FolderConflictResolution.Skip, Strings.Skip))
        {
        }
    }
}
