/*
 * Ways of handling an existing report and its history when a new report is saved.
 */
namespace TransferProfiles
{
    public enum SaveReportAction
    {
        CreateHistory,
        OverWriteReport,
        RemoveTransferReport,
        DoNothing,
        RemoveReportHistory,
        RemoveReportHistory_CreateHistory
    }
}
