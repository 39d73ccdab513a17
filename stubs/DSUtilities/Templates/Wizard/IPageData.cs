// Stand-in for the maker's wizard page data interface (what a page hands back from GetPageData).
namespace DSUtilities.Templates.Wizard
{
    public interface IPageData
    {
    }
}
