// Stand-in for the maker's message box answers.
namespace DSUtilities.CustomMessageBox
{
    public enum CustomDialogResult
    {
        OK,
        Cancel,
        Yes,
        No
    }
}
