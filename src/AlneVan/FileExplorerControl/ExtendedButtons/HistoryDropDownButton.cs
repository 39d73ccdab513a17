using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace AlneVan.FileExplorerControl.ExtendedButtons
{
    /// <summary>
    /// A click opens the button's ContextMenu (the history) just under it.
    /// </summary>
    public class HistoryDropDownButton : Button
    {
        public HistoryDropDownButton()
        {
            Content = "\u25BE";
        }

        protected override void OnClick()
        {
            base.OnClick();
            ContextMenu.PlacementTarget = this;
            ContextMenu.Placement = PlacementMode.Bottom;
            ContextMenu.IsOpen = true;
        }
    }
}
