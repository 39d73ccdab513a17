namespace TransferProfiles
{
    /// <summary>
    /// Starts with the choices TransferReportSettingFormNew shows for a new profile: every save
    /// trigger on, saved on the PC, history kept and the transfer report removed.
    /// </summary>
    public class TransferReportSettingsNew : ITransferReportSettingsNew
    {
        public bool IsToSaveReportOnTransferCompleted { get; set; } = true;
        public bool IsToSaveReportWhenNoFilesToTransfer { get; set; } = true;
        public bool IsToSaveReportWhenTransferFailedToStart { get; set; } = true;
        public bool IsToSaveReportWhenTransferManuallyStopped { get; set; } = true;
        public bool IsToSaveReportOnPcLocaton { get; set; } = true;
        public bool IsToUploadReportOnFtpServer { get; set; }
        public bool IsToSendReportAsEmail { get; set; }
        public SaveReportAction SaveReportAction { get; set; } = SaveReportAction.RemoveReportHistory;
        public ILocalSettings LocalSettings { get; set; } = new LocalSettings();
        public IFtpConnectionSettingsEx FtpConnectionSettingsEx { get; set; } = new FtpConnectionSettingsEx();
        public IEmailSettings EmailSettings { get; set; } = new EmailSettings();
    }
}
