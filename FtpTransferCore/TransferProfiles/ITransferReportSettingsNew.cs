/*
 * Read-only view of a profile's report settings: the outcomes that save a report, the places the
 * report goes, the SaveReportAction choice, and the objects holding the folder, FTP connection and
 * email addresses for those places.
 */
namespace TransferProfiles
{
    public interface ITransferReportSettingsNew
    {
        bool IsToSaveReportOnTransferCompleted { get; }
        bool IsToSaveReportWhenNoFilesToTransfer { get; }
        bool IsToSaveReportWhenTransferFailedToStart { get; }
        bool IsToSaveReportWhenTransferManuallyStopped { get; }
        bool IsToSaveReportOnPcLocaton { get; }
        bool IsToUploadReportOnFtpServer { get; }
        bool IsToSendReportAsEmail { get; }
        SaveReportAction SaveReportAction { get; }
        ILocalSettings LocalSettings { get; }
        IFtpConnectionSettingsEx FtpConnectionSettingsEx { get; }
        IEmailSettings EmailSettings { get; }
    }
}
