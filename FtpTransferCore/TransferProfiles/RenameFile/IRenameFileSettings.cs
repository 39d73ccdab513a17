namespace TransferProfiles.RenameFile
{
    public interface IRenameFileSettings
    {
        /// <summary>Which files are renamed.</summary>
        string FileNamePattern { get; set; }

        /// <summary>The name they get.</summary>
        string NewName { get; set; }
    }
}
