/*
 * Toolbar button whose content is one fixed Unicode character; it adds no behaviour.
 */
using System.Windows.Controls;

namespace AlneVan.FileExplorerControl.ExtendedButtons
{
    public class ToolBarPasteButton : Button
    {
        public ToolBarPasteButton()
        {
            Content = "\u2399";
        }
    }
}
