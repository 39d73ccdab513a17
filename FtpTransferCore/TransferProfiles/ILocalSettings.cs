/*
 * Contract for the PC folder where reports are saved.
 */
namespace TransferProfiles
{
    public interface ILocalSettings
    {
        string ReportFolderPath { get; set; }
    }
}
