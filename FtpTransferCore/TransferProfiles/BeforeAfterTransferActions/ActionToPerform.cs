/*
 * Holds an external program and its arguments, to run before the transfer when the flag is set.
 */
namespace TransferProfiles.BeforeAfterTransferActions
{
    public class ActionToPerform : IActionToPerform
    {
        public string ProgramPath { get; set; }
        public string Arguments { get; set; }
        public bool IsToRunBeforeTransfer { get; set; }
    }
}
