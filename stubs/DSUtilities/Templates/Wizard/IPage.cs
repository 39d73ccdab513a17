// Stand-in for the maker's wizard page interface.
namespace DSUtilities.Templates.Wizard
{
    public interface IPage
    {
    }
}
