/*
 * Plain holder of the rename pattern and the new file name.
 */
namespace TransferProfiles.RenameFile
{
    public class RenameFileSettings : IRenameFileSettings
    {
        public string FileNamePattern { get; set; }
        public string NewName { get; set; }
    }
}
