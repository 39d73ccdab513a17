// Stand-in for the maker's tool tip placement of PathTextBox.
namespace DSUtilities.Controls
{
    public enum ToolTipPosition
    {
        Rightward
    }
}
