namespace TransferProfiles
{
    public class AutomatedTransferSettings : IAutomatedTransferSettings
    {
        public TransferRule TransferRule { get; set; }
        public ActionAfterTransfer ActionAfterTransferFromLeft { get; set; } = ActionAfterTransfer.NoAction;
        public ActionAfterTransfer ActionAfterTransferFromRight { get; set; } = ActionAfterTransfer.NoAction;
        public string LeftMoveLocation { get; set; } = string.Empty;
        public string RightMoveLocation { get; set; } = string.Empty;
        public bool IsToDeleteUniqueFilesFromLeft { get; set; }
        public bool IsToDeleteUniqueFilesFromRight { get; set; }
        public bool IsToRenameFileAfterTransfer { get; set; }
    }
}
