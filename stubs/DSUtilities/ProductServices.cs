// Stand-in for the maker's product services (help guide). It writes no help text: it shows the topic it was asked for.
using System.Windows.Forms;

namespace DSUtilities
{
    public sealed class ProductServices
    {
        private static readonly ProductServices _instance = new ProductServices();

        private ProductServices()
        {
        }

        public static ProductServices Instance
        {
            get { return _instance; }
        }

        public void ShowHelpGuide(string topic)
        {
            MessageBox.Show(topic);
        }
    }
}
