using System;
using System.ComponentModel;
using System.Windows.Controls;

namespace AlneVan.FileExplorerControl
{
    public class FileExplorerListView : ListView
    {
        private ListSortDirection _sortDirection = ListSortDirection.Descending;

        /// <summary>
        /// Sorts the items by the item property that SortBy names. direction is a ListSortDirection
        /// name; null keeps the last direction, so picking a key alone keeps the order's direction.
        /// The checks of a ContextMenuForListview set as this list's ContextMenu follow the sort.
        /// </summary>
        public void SortListView(SortBy sortBy, string direction)
        {
            if (direction != null)
            {
                _sortDirection = (ListSortDirection)Enum.Parse(typeof(ListSortDirection), direction);
            }

            Items.SortDescriptions.Clear();
            Items.SortDescriptions.Add(new SortDescription(sortBy.ToString(), _sortDirection));

            var contextMenu = ContextMenu as ContextMenuForListview;
            if (contextMenu != null) contextMenu.SetSortedByIconTo(sortBy, _sortDirection.ToString());
        }
    }
}
