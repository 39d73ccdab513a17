// Stand-in for the maker's control theme names.
namespace DSUtilities.Controls.Themes
{
    public enum ControlsTheme
    {
        Default,
        Office2010
    }
}
