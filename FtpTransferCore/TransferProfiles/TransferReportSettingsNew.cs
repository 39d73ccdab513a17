/*
 * Holds a profile's report choices: which outcomes save a report, where the report goes and what
 * happens to earlier reports. The properties have public setters, but callers using
 * ITransferReportSettingsNew can only read them.
 */
namespace TransferProfiles
{
    /// <summary>
    /// Starts with the choices TransferReportSettingFormNew shows for a new profile: every save
    /// trigger on, saved on the PC, history kept and the transfer report removed.
    /// </summary>
    public class TransferReportSettingsNew : ITransferReportSettingsNew
    {
        public TransferReportSettingsNew()
        {
            IsToSaveReportOnTransferCompleted = true;
            IsToSaveReportWhenNoFilesToTransfer = true;
            IsToSaveReportWhenTransferFailedToStart = true;
            IsToSaveReportWhenTransferManuallyStopped = true;
            IsToSaveReportOnPcLocaton = true;
            // Upload to an FTP server and sending by email stay false, their default values.
            SaveReportAction = SaveReportAction.RemoveReportHistory;
            LocalSettings = new LocalSettings();
            // The FtpConnectionSettingsEx constructor in turn makes an FtpConnectionSettings, so
            // the upload target starts on port 21 with passive mode on. All three nested objects
            // are created here, so none is null until a caller replaces it.
            FtpConnectionSettingsEx = new FtpConnectionSettingsEx();
            EmailSettings = new EmailSettings();
        }

        public bool IsToSaveReportOnTransferCompleted { get; set; }
        public bool IsToSaveReportWhenNoFilesToTransfer { get; set; }
        public bool IsToSaveReportWhenTransferFailedToStart { get; set; }
        public bool IsToSaveReportWhenTransferManuallyStopped { get; set; }
        public bool IsToSaveReportOnPcLocaton { get; set; }
        public bool IsToUploadReportOnFtpServer { get; set; }
        public bool IsToSendReportAsEmail { get; set; }
        public SaveReportAction SaveReportAction { get; set; }
        public ILocalSettings LocalSettings { get; set; }
        public IFtpConnectionSettingsEx FtpConnectionSettingsEx { get; set; }
        public IEmailSettings EmailSettings { get; set; }
    }
}
