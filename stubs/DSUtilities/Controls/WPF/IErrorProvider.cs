// Stand-in for the maker's WPF error provider interface.
using System.Windows.Controls;

namespace DSUtilities.Controls.WPF
{
    public interface IErrorProvider
    {
        void SetError(Control control, string message);

        void ClearError(Control control);

        void ClearAll();
    }
}
