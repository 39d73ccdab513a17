using System;
using AlneVan.StringResources;
using FtpTransferCore.FileFolderConflictResolution;

namespace AlneVan.FileFolderConflictDialog
{
    /// <summary>
    /// Asks whether a file that exists at the destination is overwritten or skipped.
    /// </summary>
    public class ConfirmFileReplaceDialog : ConfirmReplaceDialog<FileConflictResolution>
    {
        /// <param name="waitedTime">How long the conflict has already waited; the dialog does not use it.</param>
        public ConfirmFileReplaceDialog(FileConflictOccuredEventArgs e, TimeSpan waitedTime)
            : base(string.Format(Strings.FileAlreadyExists, e.DestinationFilePath, e.SourceFilePath), FileConflictResolution.Skip,
                (FileConflictResolution.Overwrite, Strings.Overwrite), (FileConflictResolution.Skip, Strings.Skip))
        {
        }
    }
}
