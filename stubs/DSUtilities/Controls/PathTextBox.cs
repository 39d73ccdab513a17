// Stand-in for the maker's path text box: a plain TextBox that keeps its tool tip position and path kind;
// the callers validate the path themselves.
using System.Windows.Forms;

namespace DSUtilities.Controls
{
    public class PathTextBox : TextBox
    {
        public ToolTipPosition ToolTipPosition { get; set; }

        public ValidationType ValidationType { get; set; }
    }
}
