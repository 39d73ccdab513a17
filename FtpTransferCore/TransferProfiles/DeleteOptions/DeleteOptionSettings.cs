/*
 * Holds the one delete option: whether emptied folders are removed too.
 */
namespace TransferProfiles.DeleteOptions
{
    public class DeleteOptionSettings : IDeleteOptionSettings
    {
        public bool IsToDeleteEmptyFolders { get; set; }
    }
}
