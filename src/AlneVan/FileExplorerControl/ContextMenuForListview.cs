/*
 * Builds the right-click menu for the file list, with View and Sort By submenus plus Refresh,
 * Paste, New Folder, New Text Document and Set As Home Folder commands. The constructor creates
 * every item, places it in the menu tree and hooks its click. It then marks Modified with
 * Descending order and the Details view as checked. Command items only forward their clicks as
 * public events for the owner, and view items only move a check icon. Sort items remember the
 * chosen column in _sortByType and ask the list view to sort, and the Ascending and Descending
 * items reuse that remembered column. Initialize sets which items are enabled from the banner
 * control's state and the clipboard.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using AlneVan.FileExplorerControl.BannerMessageControl;

namespace AlneVan.FileExplorerControl
{
    public class ContextMenuForListview : FileExplorerContextMenu
    {
        /// <summary>
        /// The column chosen most recently, set by the column click handlers and by
        /// SetSortedByIconTo. getCurrentSortBy reads it so that Ascending and Descending sort on
        /// this column.
        /// </summary>
        private SortBy _sortByType;
        private MenuItem _viewMnuItem;
        private MenuItem _thumbnailMnuItem;
        private MenuItem _listMnuItem;
        private MenuItem _detailsMnuItem;
        private MenuItem _tilesMnuItem;
        private MenuItem _sortByMnuItem;
        private MenuItem _nameMnuItem;
        private MenuItem _modifiedMnuItem;
        private MenuItem _typeMnuItem;
        private MenuItem _sizeMnuItem;
        private MenuItem _attributesMnuItem;
        private MenuItem _ascendingMnuItem;
        private MenuItem _descendingMnuItem;

        private MenuItem _refreshMnuItem;
        private MenuItem _pasteMnuItem;
        private MenuItem _newFolderMnuItem;
        private MenuItem _newTextDocumentMnuItem;
        private MenuItem _setAsHomeFolderMnuItem;

        /// <summary>
        /// Write-only, so the owner can hide the Attributes sort choice. It works on the item built
        /// in the constructor.
        /// </summary>
        public Visibility AttributesMnuItemVisibility { set { _attributesMnuItem.Visibility = value; } }

        private Separator _sep1;
        private Separator _sep2;
        private Separator _sep3;
        private Separator _sep4;

        /// <summary>
        /// Taken from the owning FileExplorer. Its Visibility and Message drive IsConnecting and
        /// Initialize when they decide which items are enabled.
        /// </summary>
        private readonly BannerMessageControl.BannerMessageControl _bannerMessageCtrl;

        public event EventHandler RefreshClick;
        public event EventHandler PasteClick;
        public event EventHandler NewFolderClick;
        public event EventHandler NewTextDocumentClick;
        public event EventHandler SetAsHomeFolderClick;

        public ContextMenuForListview(FileExplorer fileExplorer) : base(fileExplorer)
        {
            _bannerMessageCtrl = fileExplorer.BannerMessageCtrl;

            // The order matters: items must exist before they are added to collections or
            // subscribed, and AddItemsToCollections reads IsLocalFileExplorer.
            CreateControls();
            AddItemsToCollections();
            SubscribeEvents();

            // Sets the starting check marks only (Modified with Descending, then Details below).
            // No sort is run here.
            SetSortedByIconTo(SortBy.Modified, ListSortDirection.Descending.ToString());
            _sortByType = SortBy.Modified;
            ListViewItemSetAsCheckedIcon(_detailsMnuItem);
        }

        #region Initialize

        private void CreateControls()
        {
            _viewMnuItem = CreateMenuItem(AlneVan.StringResources.Strings.View);
            createViewItems();
            _sortByMnuItem = CreateMenuItem(AlneVan.StringResources.Strings.SortBy2);
            createSortByItems();
            _sep1 = CreateSeparator();
            _refreshMnuItem = CreateMenuItem(AlneVan.StringResources.Strings.Refresh2);
            _pasteMnuItem = CreateMenuItem(AlneVan.StringResources.Strings.Paste2);
            _sep2 = CreateSeparator();
            _newFolderMnuItem = CreateMenuItem(AlneVan.StringResources.Strings.NewFolder2);
            _newTextDocumentMnuItem = CreateMenuItem(AlneVan.StringResources.Strings.NewTextDocument);
            _sep3 = CreateSeparator();
            _setAsHomeFolderMnuItem = CreateMenuItem(AlneVan.StringResources.Strings.SetAsHomeFolder);
        }

        private void createViewItems()
        {
            _thumbnailMnuItem = CreateMenuItem(AlneVan.StringResources.Strings.Thumbnail);
            _listMnuItem = CreateMenuItem(AlneVan.StringResources.Strings.List);
            _detailsMnuItem = CreateMenuItem(AlneVan.StringResources.Strings.Details);
            _tilesMnuItem = CreateMenuItem(AlneVan.StringResources.Strings.Tiles);
        }

        private void createSortByItems()
        {
            // Each column item's Tag is the enum name as a string, which SetSortedByIconTo
            // switches on to work out the column.
            _nameMnuItem = CreateMenuItemWithTag(AlneVan.StringResources.Strings.Name, SortBy.Name.ToString());
            _modifiedMnuItem = CreateMenuItemWithTag(AlneVan.StringResources.Strings.Modified, SortBy.Modified.ToString());
            _typeMnuItem = CreateMenuItemWithTag(AlneVan.StringResources.Strings.Type, SortBy.Type.ToString());
            _sizeMnuItem = CreateMenuItemWithTag(AlneVan.StringResources.Strings.Size, SortBy.Size.ToString());
            _attributesMnuItem = CreateMenuItemWithTag(AlneVan.StringResources.Strings.Attributes, SortBy.Attributes.ToString());
            _sep4 = CreateSeparator();
            // Ascending and Descending get no Tag because they carry no column. They act on
            // whatever _sortByType holds.
            _ascendingMnuItem = CreateMenuItem(AlneVan.StringResources.Strings.Ascending);
            _descendingMnuItem = CreateMenuItem(AlneVan.StringResources.Strings.Descending);
        }

        private void AddItemsToCollections()
        {
            // The New Text Document item is collapsed rather than removed when the explorer is not
            // local, so it keeps its place in Items and its click subscription.
            _newTextDocumentMnuItem.Visibility = IsLocalFileExplorer ? Visibility.Visible : Visibility.Collapsed;

            Items.Add(_viewMnuItem);
            Items.Add(_sortByMnuItem);
            Items.Add(_sep1);
            Items.Add(_refreshMnuItem);
            Items.Add(_pasteMnuItem);
            Items.Add(_sep2);
            Items.Add(_newFolderMnuItem);
            Items.Add(_newTextDocumentMnuItem);
            Items.Add(_sep3);
            Items.Add(_setAsHomeFolderMnuItem);

            // Submenu children are attached after the top-level items, so each submenu item holds
            // its children before the menu is shown.
            AddViewItemsToCollection();
            AddSortByItemsToCollection();
        }

        private void AddViewItemsToCollection()
        {
            _viewMnuItem.Items.Add(_thumbnailMnuItem);
            _viewMnuItem.Items.Add(_listMnuItem);
            _viewMnuItem.Items.Add(_detailsMnuItem);
            _viewMnuItem.Items.Add(_tilesMnuItem);
        }

        private void AddSortByItemsToCollection()
        {
            _sortByMnuItem.Items.Add(_nameMnuItem);
            _sortByMnuItem.Items.Add(_modifiedMnuItem);
            _sortByMnuItem.Items.Add(_typeMnuItem);
            _sortByMnuItem.Items.Add(_sizeMnuItem);
            _sortByMnuItem.Items.Add(_attributesMnuItem);
            _sortByMnuItem.Items.Add(_sep4);
            _sortByMnuItem.Items.Add(_ascendingMnuItem);
            _sortByMnuItem.Items.Add(_descendingMnuItem);
        }

        private void SubscribeEvents()
        {
            // Each handler is removed in Dispose with a new delegate to the same method. Delegate
            // equality compares target and method, so those removals match these subscriptions.
            _refreshMnuItem.Click += new RoutedEventHandler(RefreshMnuItem_Click);
            _pasteMnuItem.Click += new RoutedEventHandler(PasteMnuItem_Click);
            _newFolderMnuItem.Click += new RoutedEventHandler(NewFolderMnuItem_Click);
            _newTextDocumentMnuItem.Click += new RoutedEventHandler(NewTextDocumentMnuItem_Click);
            _setAsHomeFolderMnuItem.Click += new RoutedEventHandler(SetAsHomeFolderMnuItem_Click);

            _thumbnailMnuItem.Click += new RoutedEventHandler(ThumbnailMnuItem_Click);
            _listMnuItem.Click += new RoutedEventHandler(ListMnuItem_Click);
            _detailsMnuItem.Click += new RoutedEventHandler(DetailsMnuItem_Click);
            _tilesMnuItem.Click += new RoutedEventHandler(TilesMnuItem_Click);

            _nameMnuItem.Click += new RoutedEventHandler(NameMnuItem_Click);
            _modifiedMnuItem.Click += new RoutedEventHandler(ModifiedMnuItem_Click);
            _typeMnuItem.Click += new RoutedEventHandler(TypeMnuItem_Click);
            _sizeMnuItem.Click += new RoutedEventHandler(SizeMnuItem_Click);
            _attributesMnuItem.Click += new RoutedEventHandler(AttributesMnuItem_Click);
            _ascendingMnuItem.Click += new RoutedEventHandler(AscendingMnuItem_Click);
            _descendingMnuItem.Click += new RoutedEventHandler(DescendingMnuItem_Click);
        }

        /// <summary>
        /// Command items do no file work here. They only raise the matching public event through
        /// RaiseEvent for the owner to handle.
        /// </summary>
        private void RefreshMnuItem_Click(object sender, RoutedEventArgs e)
        {
            RaiseEvent(RefreshClick);
        }

        private void PasteMnuItem_Click(object sender, RoutedEventArgs e)
        {
            RaiseEvent(PasteClick);
        }

        private void NewFolderMnuItem_Click(object sender, RoutedEventArgs e)
        {
            RaiseEvent(NewFolderClick);
        }

        private void NewTextDocumentMnuItem_Click(object sender, RoutedEventArgs e)
        {
            RaiseEvent(NewTextDocumentClick);
        }

        private void SetAsHomeFolderMnuItem_Click(object sender, RoutedEventArgs e)
        {
            RaiseEvent(SetAsHomeFolderClick);
        }

        /// <summary>
        /// View items only move the check icon to themselves. No view change happens in this class.
        /// </summary>
        private void ThumbnailMnuItem_Click(object sender, RoutedEventArgs e)
        {
            ListViewItemSetAsCheckedIcon(_thumbnailMnuItem);
        }

        private void ListMnuItem_Click(object sender, RoutedEventArgs e)
        {
            ListViewItemSetAsCheckedIcon(_listMnuItem);
        }

        private void DetailsMnuItem_Click(object sender, RoutedEventArgs e)
        {
            ListViewItemSetAsCheckedIcon(_detailsMnuItem);
        }
                
        private void TilesMnuItem_Click(object sender, RoutedEventArgs e)
        {
            ListViewItemSetAsCheckedIcon(_tilesMnuItem);
        }         
        
        /// <summary>
        /// Clears the icon of every View child, then gives the chosen item a new Image. A fresh
        /// Image is built each call because a WPF element can have only one visual parent, so one
        /// shared image could not sit on two items.
        /// </summary>
        private void ListViewItemSetAsCheckedIcon(MenuItem itemToSet)
        {         
            UncheckAllListViewItemsCheckIcon(_viewMnuItem);
         
            Image checkedImage = new Image()
            {
                Source = new BitmapImage(new Uri("pack://application:,,,/AlneVan;component/Images/checked.gif")),
                Stretch = System.Windows.Media.Stretch.None
            };
            itemToSet.Icon = checkedImage;
        }

        /// <summary>
        /// Separators are skipped by the type check. When called on the Sort By submenu, this also
        /// clears the Ascending and Descending icons, because they are children of that submenu
        /// too.
        /// </summary>
        private static void UncheckAllListViewItemsCheckIcon(MenuItem parentMnuItem)
        {
            for (int i = 0; i < parentMnuItem.Items.Count; ++i)
            {
                if ((parentMnuItem.Items[i] is MenuItem))
                {
                    MenuItem mnuItem = (MenuItem)parentMnuItem.Items[i];
                    mnuItem.Icon = null;
                }
            }
        }

        /// <summary>
        /// Records the column so that a later Ascending or Descending click sorts on it, then sorts
        /// with a null direction argument. This handler changes no check icons.
        /// </summary>
        private void NameMnuItem_Click(object sender, RoutedEventArgs e)
        {
            _sortByType = SortBy.Name;
            _fileExplorerListView.SortListView(SortBy.Name, null);
        }

        private void ModifiedMnuItem_Click(object sender, RoutedEventArgs e)
        {
            _sortByType = SortBy.Modified;
            _fileExplorerListView.SortListView(SortBy.Modified, null);
        }

        private void TypeMnuItem_Click(object sender, RoutedEventArgs e)
        {
            _sortByType = SortBy.Type;
            _fileExplorerListView.SortListView(SortBy.Type, null);
        }

        private void SizeMnuItem_Click(object sender, RoutedEventArgs e)
        {
            _sortByType = SortBy.Size;
            _fileExplorerListView.SortListView(SortBy.Size, null);
        }

        private void AttributesMnuItem_Click(object sender, RoutedEventArgs e)
        {
            _sortByType = SortBy.Attributes;
            _fileExplorerListView.SortListView(SortBy.Attributes, null);
        }

        /// <summary>
        /// Sorts on the remembered column with the direction passed as the string "Ascending". For
        /// example, after Size was clicked, this sorts by Size ascending.
        /// </summary>
        private void AscendingMnuItem_Click(object sender, RoutedEventArgs e)
        {
            _fileExplorerListView.SortListView(getCurrentSortBy(), ListSortDirection.Ascending.ToString());
        }

        private void DescendingMnuItem_Click(object sender, RoutedEventArgs e)
        {
            _fileExplorerListView.SortListView(getCurrentSortBy(), ListSortDirection.Descending.ToString());
        }

        /// <summary>
        /// Returns the same value as _sortByType for the five named columns. Any other value falls
        /// back to Name.
        /// </summary>
        private SortBy getCurrentSortBy()
        {
            SortBy sortBy;

            switch (_sortByType)
            {
                case SortBy.Name:
                    sortBy = SortBy.Name;
                    break;
                case SortBy.Modified:
                    sortBy = SortBy.Modified;
                    break;
                case SortBy.Type:
                    sortBy = SortBy.Type;
                    break;
                case SortBy.Size:
                    sortBy = SortBy.Size;
                    break;
                case SortBy.Attributes:
                    sortBy = SortBy.Attributes;
                    break;
                default:
                    sortBy = SortBy.Name;
                    break;
            }
            return sortBy;
        }

        /// <summary>
        /// While IsConnecting is true, the creating, pasting and home-folder items are disabled.
        /// View and Sort By are enabled only while the banner shows PleaseWaitBannerMsg, and
        /// Refresh only while it does not, so exactly one of those groups is usable. Otherwise
        /// every item is enabled, with Paste handled separately.
        /// </summary>
        public override void Initialize()
        {
            if (IsConnecting())
            {
                _newFolderMnuItem.IsEnabled = false;
                _newTextDocumentMnuItem.IsEnabled = false;
                _pasteMnuItem.IsEnabled = false;
                _setAsHomeFolderMnuItem.IsEnabled = false;
                _viewMnuItem.IsEnabled = _sortByMnuItem.IsEnabled = _bannerMessageCtrl.Message is FtpBannerMessages.PleaseWaitBannerMsg;
                _refreshMnuItem.IsEnabled = !(_bannerMessageCtrl.Message is FtpBannerMessages.PleaseWaitBannerMsg);
                return;
            }

            enableAllContextMenuItems();
            // enableAllContextMenuItems leaves Paste out. It is enabled only when the clipboard
            // holds a file drop list, so pasting text or an image keeps it greyed out.
            _pasteMnuItem.IsEnabled = Clipboard.ContainsFileDropList();
        }

        /// <summary>
        /// A hidden banner means not connecting. A visible banner counts as connecting unless its
        /// message is FolderEmptyBannerMsg, so an empty folder still gets the normal menu. For
        /// example, a visible PleaseWaitBannerMsg gives true.
        /// </summary>
        private bool IsConnecting()
        {
            if (_bannerMessageCtrl.Visibility != Visibility.Visible)
				return false;
			
			return !(_bannerMessageCtrl.Message is FtpBannerMessages.FolderEmptyBannerMsg);
        }

        private void enableAllContextMenuItems()
        {
            _viewMnuItem.IsEnabled = _sortByMnuItem.IsEnabled = _newFolderMnuItem.IsEnabled = _refreshMnuItem.IsEnabled = _newTextDocumentMnuItem.IsEnabled = _setAsHomeFolderMnuItem.IsEnabled = true;
        }

        /// <summary>
        /// Clears every Sort By icon, including Ascending and Descending. It then checks the item
        /// for sortBy, sets _sortByType from that item's Tag, and checks Ascending or Descending
        /// when direction equals that enum name. Any other string, null included, leaves both
        /// unchecked. For example, (Size, "Ascending") checks Size and Ascending and stores Size.
        /// </summary>
        public void SetSortedByIconTo(SortBy sortBy, string direction)
        {
            UncheckAllListViewItemsCheckIcon(_sortByMnuItem);

            MenuItem sortByItemToSet = GetMenuItem(sortBy);

            // GetMenuItem returns only the five tagged column items, whose tags are these enum
            // names, so one of the named cases matches for each of them.
            switch ((String)sortByItemToSet.Tag)
            {
                case "Name":
                    _sortByType = SortBy.Name;
                    break;
                case "Size":
                    _sortByType = SortBy.Size;
                    break;
                case "Modified":
                    _sortByType = SortBy.Modified;
                    break;
                case "Type":
                    _sortByType = SortBy.Type;
                    break;
                case "Attributes":
                    _sortByType = SortBy.Attributes;
                    break;
                default:
                    _sortByType = SortBy.Name;
                    break;
            }
            
            Image checkedImage = new Image()
            {
                Source = new BitmapImage(new Uri("pack://application:,,,/AlneVan;component/Images/checked.gif")),
                Stretch = System.Windows.Media.Stretch.None
            };
            // A separate Image is built for each checked item because one element cannot be shown
            // in two menu items at once.
            sortByItemToSet.Icon = checkedImage;

            if (direction == ListSortDirection.Ascending.ToString())
            {
                Image checkedImageAscending = new Image()
                {
                    Source = new BitmapImage(new Uri("pack://application:,,,/AlneVan;component/Images/checked.gif")),
                    Stretch = System.Windows.Media.Stretch.None
                };
                _ascendingMnuItem.Icon = checkedImageAscending;
            }

            if (direction == ListSortDirection.Descending.ToString())
            {
                Image checkedImageDescending = new Image()
                {
                    Source = new BitmapImage(new Uri("pack://application:,,,/AlneVan;component/Images/checked.gif")),
                    Stretch = System.Windows.Media.Stretch.None
                };
                _descendingMnuItem.Icon = checkedImageDescending;
            }
        }

        /// <summary>
        /// Maps a column to its menu item. A SortBy value outside the five listed throws
        /// ArgumentOutOfRangeException, which then propagates out of SetSortedByIconTo.
        /// </summary>
        private MenuItem GetMenuItem(SortBy sortBy)
        {
            switch (sortBy)
            {
                case SortBy.Name:
                    return _nameMnuItem;
                case SortBy.Modified:
                    return _modifiedMnuItem;
                case SortBy.Type:
                    return _typeMnuItem;
                case SortBy.Size:
                    return _sizeMnuItem;
                case SortBy.Attributes:
                    return _attributesMnuItem;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion

        /// <summary>
        /// Opened from the keyboard application key, the menu is centred on its placement target.
        /// Otherwise it appears at the mouse pointer, with ZeroOffset in both cases.
        /// </summary>
        public override void SetLocation(ContextMenuEventArgs e)
        {
            PositionContextMenu(FileExplorerContextMenu.IsOpenedFromAppKey(e) ? PlacementMode.Center : PlacementMode.MousePoint, ZeroOffset);
        }

        #region IDisposable
        /// <summary>
        /// Only detaches the click handlers added in SubscribeEvents. Menu items stay in their
        /// collections, and subscribers to the public events are not cleared.
        /// </summary>
        public override void Dispose()
        {
            _refreshMnuItem.Click -= new RoutedEventHandler(RefreshMnuItem_Click);
            _pasteMnuItem.Click -= new RoutedEventHandler(PasteMnuItem_Click);
            _newFolderMnuItem.Click -= new RoutedEventHandler(NewFolderMnuItem_Click);
            _newTextDocumentMnuItem.Click -= new RoutedEventHandler(NewTextDocumentMnuItem_Click);
            _setAsHomeFolderMnuItem.Click -= new RoutedEventHandler(SetAsHomeFolderMnuItem_Click);

            _thumbnailMnuItem.Click -= new RoutedEventHandler(ThumbnailMnuItem_Click);
            _listMnuItem.Click -= new RoutedEventHandler(ListMnuItem_Click);
            _detailsMnuItem.Click -= new RoutedEventHandler(DetailsMnuItem_Click);
            _tilesMnuItem.Click -= new RoutedEventHandler(TilesMnuItem_Click);

            _nameMnuItem.Click -= new RoutedEventHandler(NameMnuItem_Click);
            _modifiedMnuItem.Click -= new RoutedEventHandler(ModifiedMnuItem_Click);
            _typeMnuItem.Click -= new RoutedEventHandler(TypeMnuItem_Click);
            _sizeMnuItem.Click -= new RoutedEventHandler(SizeMnuItem_Click);
            _attributesMnuItem.Click -= new RoutedEventHandler(AttributesMnuItem_Click);
            _ascendingMnuItem.Click -= new RoutedEventHandler(AscendingMnuItem_Click);
            _descendingMnuItem.Click -= new RoutedEventHandler(DescendingMnuItem_Click);
        }
        #endregion
    }
}
