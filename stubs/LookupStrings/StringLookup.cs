// Stand-in for the product's hidden-string lookup. It decodes nothing: each id gives a placeholder made from the id.
namespace LookupStrings
{
    public static class StringLookup
    {
        public static string XgjuqgnGMU9(int id)
        {
            return GetString(id);
        }

        public static string GetString(int id)
        {
            return "#" + id;
        }
    }
}
