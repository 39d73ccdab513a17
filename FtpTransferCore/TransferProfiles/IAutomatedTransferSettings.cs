/*
 * Contract for automated transfer settings: the direction rule, the action after transfer and the
 * move folder for each side, deleting files found on one side only, and renaming.
 */
namespace TransferProfiles
{
    public interface IAutomatedTransferSettings
    {
        TransferRule TransferRule { get; set; }
        ActionAfterTransfer ActionAfterTransferFromLeft { get; set; }
        ActionAfterTransfer ActionAfterTransferFromRight { get; set; }
        string LeftMoveLocation { get; set; }
        string RightMoveLocation { get; set; }
        bool IsToDeleteUniqueFilesFromLeft { get; set; }
        bool IsToDeleteUniqueFilesFromRight { get; set; }
        bool IsToRenameFileAfterTransfer { get; set; }
    }
}
