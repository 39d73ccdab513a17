// Stand-in for the maker's kind of path a PathTextBox holds.
namespace DSUtilities.Controls
{
    public enum ValidationType
    {
        Directory
    }
}
