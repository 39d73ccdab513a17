/*
 * Contract for the delete option covering empty folders.
 */
namespace TransferProfiles.DeleteOptions
{
    public interface IDeleteOptionSettings
    {
        bool IsToDeleteEmptyFolders { get; set; }
    }
}
