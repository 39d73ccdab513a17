using System;

namespace AlneVan.FileExplorerControl
{
    /// <summary>
    /// OriginalSource is the clicked history menu item; its DataContext is the NavigationHistoryItem.
    /// </summary>
    public class HistoryMenuItemClickEventArgs : EventArgs
    {
        public HistoryMenuItemClickEventArgs(object originalSource)
        {
            OriginalSource = originalSource;
        }

        public object OriginalSource { get; private set; }
    }
}
