/*
 * Contract for a program, with its arguments, run before or after a transfer.
 */
namespace TransferProfiles.BeforeAfterTransferActions
{
    public interface IActionToPerform
    {
        string ProgramPath { get; set; }
        string Arguments { get; set; }
        bool IsToRunBeforeTransfer { get; set; }
    }
}
