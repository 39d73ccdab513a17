/*
 * Holds the PC folder path used for saving reports.
 */
namespace TransferProfiles
{
    public class LocalSettings : ILocalSettings
    {
        public string ReportFolderPath { get; set; }
    }
}
