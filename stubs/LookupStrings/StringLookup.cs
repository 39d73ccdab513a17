// Stand-in for the product's hidden-string lookup. It decodes nothing: each id gives a placeholder made from the id,
// in the form its caller needs (a format, an image URI, a property name); no product text.
namespace LookupStrings
{
    public static class StringLookup
    {
        private const string PlaceholderImageUri = "pack://application:,,,/AlneVan;component/Images/placeholder.png";

        public static string XgjuqgnGMU9(int id)
        {
            return GetString(id);
        }

        public static string GetString(int id)
        {
            switch (id)
            {
                case 17074:
                    return "{0} ({1})";
                case 74044:
                case 90736:
                    return PlaceholderImageUri;
                case 91028:
                case 91050:
                    return "P" + id;
                default:
                    return "#" + id;
            }
        }
    }
}
