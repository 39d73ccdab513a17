// Stand-in for the maker's extended error provider. DataSource only records which object the caller says owns
// the error; it is not bound to anything.
using System.ComponentModel;
using System.Windows.Forms;

namespace DSUtilities.Controls
{
    public class ErrorProviderEx : ErrorProvider
    {
        public ErrorProviderEx(IContainer container) : base(container)
        {
        }

        public new object DataSource { get; set; }
    }
}
