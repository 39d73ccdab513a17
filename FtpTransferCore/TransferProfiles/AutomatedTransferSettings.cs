/*
 * Settings an automated transfer reads: the direction rule and, for each side, what happens after
 * transfer, where moved files go and whether one-side-only files are deleted.
 */
namespace TransferProfiles
{
    public class AutomatedTransferSettings : IAutomatedTransferSettings
    {
        /// <summary>
        /// Move locations start as empty strings, not null; TransferRule stays None and the flags
        /// stay false, their default values.
        /// </summary>
        public AutomatedTransferSettings()
        {
            ActionAfterTransferFromLeft = ActionAfterTransfer.NoAction;
            ActionAfterTransferFromRight = ActionAfterTransfer.NoAction;
            LeftMoveLocation = string.Empty;
            RightMoveLocation = string.Empty;
        }

        public TransferRule TransferRule { get; set; }
        public ActionAfterTransfer ActionAfterTransferFromLeft { get; set; }
        public ActionAfterTransfer ActionAfterTransferFromRight { get; set; }
        public string LeftMoveLocation { get; set; }
        public string RightMoveLocation { get; set; }
        public bool IsToDeleteUniqueFilesFromLeft { get; set; }
        public bool IsToDeleteUniqueFilesFromRight { get; set; }
        public bool IsToRenameFileAfterTransfer { get; set; }
    }
}
