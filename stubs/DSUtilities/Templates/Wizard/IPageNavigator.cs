// Stand-in for the maker's wizard navigator interface (what a page uses to move between pages).
namespace DSUtilities.Templates.Wizard
{
    public interface IPageNavigator
    {
    }
}
