using System;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace AlneVan.FileExplorerControl
{
    /// <summary>
    /// Base of the explorer's context menus. The owner calls Initialize and SetLocation when the menu
    /// opens (in ContextMenuOpening).
    /// </summary>
    public abstract class FileExplorerContextMenu : ContextMenu, IDisposable
    {
        protected const double ZeroOffset = 0;

        protected readonly FileExplorerListView _fileExplorerListView;
        private readonly FileExplorer _fileExplorer;

        protected FileExplorerContextMenu(FileExplorer fileExplorer)
        {
            _fileExplorer = fileExplorer;
            _fileExplorerListView = fileExplorer.FileExplorerListView;
        }

        protected bool IsLocalFileExplorer
        {
            get { return _fileExplorer.IsLocal; }
        }

        public abstract void Initialize();

        public abstract void SetLocation(ContextMenuEventArgs e);

        public abstract void Dispose();

        protected static MenuItem CreateMenuItem(string header)
        {
            return new MenuItem { Header = header };
        }

        protected static MenuItem CreateMenuItemWithTag(string header, string tag)
        {
            return new MenuItem { Header = header, Tag = tag };
        }

        protected static Separator CreateSeparator()
        {
            return new Separator();
        }

        /// <summary>
        /// A menu opened from the keyboard (menu key or Shift+F10) reports -1 for both cursor
        /// coordinates.
        /// </summary>
        protected static bool IsOpenedFromAppKey(ContextMenuEventArgs e)
        {
            return e.CursorLeft < 0 && e.CursorTop < 0;
        }

        /// <summary>
        /// Raises one of the menu's own command events, with the menu as sender.
        /// </summary>
        protected void RaiseEvent(EventHandler handler)
        {
            if (handler != null) handler(this, EventArgs.Empty);
        }

        protected void PositionContextMenu(PlacementMode placementMode, double offset)
        {
            PlacementTarget = _fileExplorerListView;
            Placement = placementMode;
            HorizontalOffset = offset;
            VerticalOffset = offset;
        }
    }
}
