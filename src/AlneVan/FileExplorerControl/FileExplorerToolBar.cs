/*
 * A WPF toolbar that lets a host drive its child controls without reaching into them. Most button
 * clicks and the path control's preview key and mouse events are handed straight to subscribers,
 * and the enable and visibility setters write through to the named children. Two drop-down menus
 * are built in the constructor. One sits under MyComputerBtn and lists ready drives; the other
 * sits under MyAndroidBtn and has two fixed entries. Each is filled by its own background thread,
 * which hands every item back to the UI dispatcher. Choosing an item in either menu, or a request
 * from the path control, raises OpenDirectoryRequested; history menu clicks raise
 * HistoryMenuItemClick.
 */
namespace AlneVan.FileExplorerControl
{
    using System;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Media.Imaging;

    public partial class FileExplorerToolBar : ToolBarWithoutOverflowGrid
    {
        /// <summary>
        /// Both menus are stored as dependency properties of this type with a null default, so they
        /// stay null until InitializeDriveMenu and InitializeAndroidMenu assign them; the private
        /// DriveCmnu and AndroidCmnu wrappers are the only readers and writers here.
        /// </summary>
        public static readonly DependencyProperty DriveCmnuProperty = DependencyProperty.Register(LookupStrings.StringLookup.XgjuqgnGMU9(91028), typeof(ContextMenu), typeof(FileExplorerToolBar), new PropertyMetadata(null));
        public static readonly DependencyProperty AndroidCmnuProperty = DependencyProperty.Register(LookupStrings.StringLookup.XgjuqgnGMU9(91050), typeof(ContextMenu), typeof(FileExplorerToolBar), new PropertyMetadata(null));
        /// <summary>
        /// Each flag mirrors whether its menu is open so the button click can toggle it; the flag
        /// is cleared by the button's second click, by choosing an item and by the menu's Closed
        /// event.
        /// </summary>
        private bool isDriveMenuOpen;
        private bool isAndroidMenuOpen;
        /// <summary>
        /// The thread references are kept after start so Dispose can reach the drive loader.
        /// </summary>
        private Thread driveLoaderThread;
        private Thread androidLoaderThread;
        private ObservableCollection<NavigationHistoryItem> historyItemsSource;

        public event EventHandler<OpenDirectoryRequestedEventArgs> OpenDirectoryRequested;

        public event EventHandler<HistoryMenuItemClickEventArgs> HistoryMenuItemClick;

        /// <summary>
        /// These accessors attach subscribers directly to the button's own Click event, so handlers
        /// receive the button, not the toolbar, as sender.
        /// </summary>
        public event RoutedEventHandler RefreshButtonClick
        {
            add
            {
                RefreshBtn.Click += value;
            }
            remove
            {
                RefreshBtn.Click -= value;
            }
        }

        public event RoutedEventHandler CutButtonClick
        {
            add
            {
                CutBtn.Click += value;
            }
            remove
            {
                CutBtn.Click -= value;
            }
        }

        public event RoutedEventHandler CopyButtonClick
        {
            add
            {
                CopyBtn.Click += value;
            }
            remove
            {
                CopyBtn.Click -= value;
            }
        }

        public event RoutedEventHandler PasteButtonClick
        {
            add
            {
                PasteBtn.Click += value;
            }
            remove
            {
                PasteBtn.Click -= value;
            }
        }

        public event RoutedEventHandler DeleteButtonClick
        {
            add
            {
                DeleteBtn.Click += value;
            }
            remove
            {
                DeleteBtn.Click -= value;
            }
        }

        public event RoutedEventHandler BackButtonClick
        {
            add
            {
                BackBtn.Click += value;
            }
            remove
            {
                BackBtn.Click -= value;
            }
        }

        public event RoutedEventHandler NextButtonClick
        {
            add
            {
                NextBtn.Click += value;
            }
            remove
            {
                NextBtn.Click -= value;
            }
        }

        public event RoutedEventHandler UpButtonClick
        {
            add
            {
                UpBtn.Click += value;
            }
            remove
            {
                UpBtn.Click -= value;
            }
        }

        /// <summary>
        /// Preview events tunnel, so these handlers run before PathCtrl handles the key or mouse
        /// press and can mark it handled to stop it.
        /// </summary>
        public event KeyEventHandler PathControlPreviewKeyDown
        {
            add
            {
                PathCtrl.PreviewKeyDown += value;
            }
            remove
            {
                PathCtrl.PreviewKeyDown -= value;
            }
        }

        public event MouseButtonEventHandler PathControlPreviewMouseDown
        {
            add
            {
                PathCtrl.PreviewMouseDown += value;
            }
            remove
            {
                PathCtrl.PreviewMouseDown -= value;
            }
        }

        /// <summary>
        /// Wraps the dependency property so the rest of the class reads the menu as a plain
        /// ContextMenu.
        /// </summary>
        private ContextMenu DriveCmnu
        {
            get
            {
                return (ContextMenu)GetValue(DriveCmnuProperty);
            }
            set
            {
                SetValue(DriveCmnuProperty, value);
            }
        }

        private ContextMenu AndroidCmnu
        {
            get
            {
                return (ContextMenu)GetValue(AndroidCmnuProperty);
            }
            set
            {
                SetValue(AndroidCmnuProperty, value);
            }
        }

        private System.Windows.Controls.ItemCollection GetDriveMenuItems()
        {
            return DriveCmnu.Items;
        }

        /// <summary>
        /// Write-only pass-through; the button's state can't be read back through this toolbar,
        /// unlike IsPathControlEnabled and IsPasteBtnEnabled, which have getters.
        /// </summary>
        public bool IsBackBtnEnabled
        {
            set
            {
                BackBtn.IsEnabled = value;
            }
        }

        public bool IsNextBtnEnabled
        {
            set
            {
                NextBtn.IsEnabled = value;
            }
        }

        public bool IsPathControlEnabled
        {
            get
            {
                return PathCtrl.IsEnabled;
            }
            set
            {
                PathCtrl.IsEnabled = value;
            }
        }

        public bool IsHistoryBtnEnabled
        {
            set
            {
                HistoryBtn.IsEnabled = value;
            }
        }

        public bool IsUpBtnEnabled
        {
            set
            {
                UpBtn.IsEnabled = value;
            }
        }

        public bool IsMyComputerBtnEnabled
        {
            set
            {
                MyComputerBtn.IsEnabled = value;
            }
        }

        /// <summary>
        /// Takes a Visibility value, so callers choose between Visible, Hidden and Collapsed
        /// despite the Is prefix.
        /// </summary>
        public Visibility IsMyComputerBtnVisible
        {
            set
            {
                MyComputerBtn.Visibility = value;
            }
        }

        public bool IsMyAndroidBtnEnabled
        {
            set
            {
                MyAndroidBtn.IsEnabled = value;
            }
        }

        public Visibility IsMyAndroidBtnVisible
        {
            set
            {
                MyAndroidBtn.Visibility = value;
            }
        }

        public bool IsPathControlAutoSuggestEnabled
        {
            set
            {
                PathCtrl.IsAutoSuggestEnabled = value;
            }
        }

        public string CurrentPath
        {
            get
            {
                return PathCtrl.CurrentPath;
            }
            set
            {
                PathCtrl.CurrentPath = value;
            }
        }

        public bool IsCutBtnEnabled
        {
            set
            {
                CutBtn.IsEnabled = value;
            }
        }

        public bool IsCopyBtnEnabled
        {
            set
            {
                CopyBtn.IsEnabled = value;
            }
        }

        public bool IsPasteBtnEnabled
        {
            get
            {
                return PasteBtn.IsEnabled;
            }
            set
            {
                PasteBtn.IsEnabled = value;
            }
        }

        public bool IsDeleteBtnEnabled
        {
            set
            {
                DeleteBtn.IsEnabled = value;
            }
        }

        public bool IsRefreshBtnEnabled
        {
            set
            {
                RefreshBtn.IsEnabled = value;
            }
        }

        private bool isSDCardAvailable;

        /// <summary>
        /// A stored value only; setting it changes no control in this class.
        /// </summary>
        public bool IsSDCardAvailable
        {
            get
            {
                return isSDCardAvailable;
            }
            set
            {
                isSDCardAvailable = value;
            }
        }

        /// <summary>
        /// The constructor assigns a new empty collection, so this is non-null from construction
        /// unless a caller sets it to null.
        /// </summary>
        public ObservableCollection<NavigationHistoryItem> HistoryItemsSource
        {
            get
            {
                return historyItemsSource;
            }
            set
            {
                historyItemsSource = value;
            }
        }

        /// <summary>
        /// Order matters. The history collection exists before InitializeComponent loads the
        /// markup, and the menus are built after it because they use MyComputerBtn and
        /// MyAndroidBtn, created by InitializeComponent, as placement targets.
        /// </summary>
        public FileExplorerToolBar()
        {
            InitializeHistory();
            InitializeComponent();
            InitializeDriveMenu();
            InitializeAndroidMenu();
        }

        private void InitializeHistory()
        {
            HistoryItemsSource = new ObservableCollection<NavigationHistoryItem>();
        }

        private void InitializeDriveMenu()
        {
            // Placement Bottom with the button as target makes the menu drop down under the button
            // instead of at the mouse position.
            DriveCmnu = new ContextMenu() { PlacementTarget = MyComputerBtn, Placement = PlacementMode.Bottom };
            DriveCmnu.Closed += DriveCmnu_Closed;
            DriveCmnu.Items.Clear();
            // Loading starts immediately and finishes asynchronously, so the menu can be opened
            // while still empty or partly filled; items appear as the dispatcher runs them.
            StartDriveLoader();
        }

        private void StartDriveLoader()
        {
            // As a background thread it will not keep the process alive at shutdown.
            driveLoaderThread = new Thread(LoadDrives) { IsBackground = true, Name = LookupStrings.StringLookup.XgjuqgnGMU9(90578) };
            driveLoaderThread.Start();
        }

        private void LoadDrives()
        {
            // Runs on the loader thread, because enumerating drives and querying IsReady can stall
            // on slow, removable or network drives.
            DriveInfo[] drives = DriveInfo.GetDrives();
            // Only drives that report ready get a menu item.
            foreach (DriveInfo driveInfo in drives.Where(IsDriveReady))
            {
                AddDriveItem(driveInfo);
            }
        }

        private void AddDriveItem(DriveInfo driveInfo)
        {
            // WPF elements may only be touched on their dispatcher thread. From the loader thread
            // this queues the same call and returns at once; the queued call re-enters with
            // CheckAccess true and adds the item. Calls queued at the same priority run in order,
            // so the menu keeps the order GetDrives returned.
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke(new Action(delegate
                {
                    AddDriveItem(driveInfo);
                }));

                return;
            }

            MenuItem menuItem = CreateDriveMenuItem(driveInfo);
            menuItem.Click += DriveMenuItem_Click;
            DriveCmnu.Items.Add(menuItem);
        }

        private static MenuItem CreateDriveMenuItem(DriveInfo driveInfo)
        {
            // The icon comes from the drive's root path at small size and is pinned to 16 by 16
            // pixels.
            var icon = new Image { Source = ObraNor.IO.FileSystemUtilities.ImageSourceExtractor.GetFolderImageSource(driveInfo.Name, ObraNor.IO.FileSystemUtilities.IconSize.Small), Height = 16, Width = 16 };

            // The tag holds the drive root, for example "C:\", and is the path that a click sends
            // with OpenDirectoryRequested.
            return new MenuItem { Header = GetDriveDisplayName(driveInfo), Tag = driveInfo.Name, Icon = icon };
        }

        private static string GetDriveDisplayName(DriveInfo driveInfo)
        {
            // Drive types the switch doesn't list keep this empty text, so only the drive letter
            // shows after formatting.
            string driveInfoText = string.Empty;

            switch (driveInfo.DriveType)
            {
                case DriveType.Removable:
                case DriveType.Fixed:
                    // A fixed or removable drive with an empty volume label shows the local-disk
                    // string instead.
                    driveInfoText = !string.IsNullOrEmpty(driveInfo.VolumeLabel) ? driveInfo.VolumeLabel : AlneVan.StringResources.Strings.LocalDisk;
                    break;
                case DriveType.Network:
                    driveInfoText = AlneVan.StringResources.Strings.NetworkDrive;
                    break;
                case DriveType.CDRom:
                    // A CD/DVD drive shows its volume label when ready, otherwise a generic drive
                    // string.
                    driveInfoText = driveInfo.IsReady ? driveInfo.VolumeLabel : AlneVan.StringResources.Strings.CDDVDDrive;
                    break;
            }

            // The trailing backslash is trimmed, so "C:\" becomes "C:". It is the second format
            // argument after the label text.
            return String.Format(CultureInfo.CurrentCulture, LookupStrings.StringLookup.XgjuqgnGMU9(17074), driveInfoText, driveInfo.Name.TrimEnd('\\'));
        }

        private void DriveMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The menu closes on a click, so the flag is reset before the request is raised.
            isDriveMenuOpen = false;
            var tag = ((MenuItem)sender).Tag.ToString();

            OnOpenDirectoryRequested(tag);
        }

        private void InitializeAndroidMenu()
        {
            AndroidCmnu = new ContextMenu() { PlacementTarget = MyAndroidBtn, Placement = PlacementMode.Bottom };
            AndroidCmnu.Closed += AndroidCmnu_Closed;
            AndroidCmnu.Items.Clear();
            StartAndroidLoader();
        }

        private void StartAndroidLoader()
        {
            androidLoaderThread = new Thread(LoadAndroidItems) { IsBackground = true, Name = LookupStrings.StringLookup.XgjuqgnGMU9(90628) };
            androidLoaderThread.Start();
        }

        private void LoadAndroidItems()
        {
            // Two fixed entries. Each header is paired with a tag; the tag chooses the icon in
            // CreateAndroidMenuItem and is the value sent with OpenDirectoryRequested.
            AddAndroidItem(LookupStrings.StringLookup.XgjuqgnGMU9(90682), LookupStrings.StringLookup.XgjuqgnGMU9(104));
            AddAndroidItem(LookupStrings.StringLookup.XgjuqgnGMU9(90718), LookupStrings.StringLookup.XgjuqgnGMU9(17732));
        }

        private void AddAndroidItem(string header, string tag)
        {
            // Same dispatcher hand-off as AddDriveItem, for calls made from the loader thread.
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke(new Action(delegate
                {
                    AddAndroidItem(header, tag);
                }));

                return;
            }

            MenuItem menuItem = CreateAndroidMenuItem(header, tag);
            menuItem.Click += AndroidMenuItem_Click;
            AndroidCmnu.Items.Add(menuItem);
        }

        private static MenuItem CreateAndroidMenuItem(string header, string tag)
        {
            // Both bitmaps are built for each item, and the tag below picks one. An absolute URI
            // is required because UriKind.Absolute is passed.
            var driveImage = new BitmapImage();
            var secondaryImage = new BitmapImage();
            driveImage.BeginInit();
            driveImage.UriSource = new Uri(LookupStrings.StringLookup.XgjuqgnGMU9(74044), UriKind.Absolute);
            driveImage.EndInit();
            secondaryImage.BeginInit();
            secondaryImage.UriSource = new Uri(LookupStrings.StringLookup.XgjuqgnGMU9(90736), UriKind.Absolute);
            secondaryImage.EndInit();

            BitmapImage bitmapImage;

            if (tag == LookupStrings.StringLookup.XgjuqgnGMU9(104))
            {
                bitmapImage = driveImage;
            }
            else if (tag == LookupStrings.StringLookup.XgjuqgnGMU9(17732))
            {
                bitmapImage = secondaryImage;
            }
            else
            {
                // A tag matching neither known value gets the same image as the first tag.
                bitmapImage = driveImage;
            }

            var icon = new Image { Source = bitmapImage, Height = 16, Width = 16 };

            return new MenuItem { Header = header, Tag = tag, Icon = icon };
        }

        private void AndroidMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Same reset as for the drive menu, since choosing an item closes the menu.
            isAndroidMenuOpen = false;
            var tag = ((MenuItem)sender).Tag.ToString();

            OnOpenDirectoryRequested(tag);
        }

        private void OnOpenDirectoryRequested(string tag)
        {
            // The delegate is copied to a local first, so a subscriber removed between the null
            // check and the call cannot cause a NullReferenceException.
            var handler = OpenDirectoryRequested;
            if (handler != null)
            {
                handler(this, new OpenDirectoryRequestedEventArgs(tag));
            }
        }

        private void MyComputerBtn_Click(object sender, RoutedEventArgs e)
        {
            // This flips the flag and assigns the new value to IsOpen. The flag is reset
            // whenever the menu closes.
            DriveCmnu.IsOpen = !isDriveMenuOpen ? isDriveMenuOpen = true : isDriveMenuOpen = false;
        }

        private void MyAndroidBtn_Click(object sender, RoutedEventArgs e)
        {
            // Same toggle as the drive button. The assignment inside the conditional updates the
            // flag and yields the value given to IsOpen.
            AndroidCmnu.IsOpen = !isAndroidMenuOpen ? isAndroidMenuOpen = true : isAndroidMenuOpen = false;
        }

        private void DriveCmnu_Closed(object sender, RoutedEventArgs e)
        {
            // A click elsewhere or Escape closes the menu too, so the next button click opens it.
            isDriveMenuOpen = false;
        }

        private void AndroidCmnu_Closed(object sender, RoutedEventArgs e)
        {
            // Resets the flag however the menu closed, so the next button click opens it instead
            // of closing it.
            isAndroidMenuOpen = false;
        }

        private void PathControl_OpenDirectoryRequested(object sender, OpenDirectoryRequestedEventArgs e)
        {
            // The path control's request is forwarded unchanged, so hosts handle typed paths and
            // menu choices through one event.
            OnOpenDirectoryRequested(e.SelectedPath);
        }

        private void HistoryMenu_Click(object sender, RoutedEventArgs e)
        {
            // OriginalSource is the element actually clicked inside the history menu, not the
            // element the handler is attached to. It is passed on as is for the host to interpret.
            OnHistoryMenuItemClick(e.OriginalSource);
        }

        private void OnHistoryMenuItemClick(object original)
        {
            var handler = HistoryMenuItemClick;
            if (handler != null)
            {
                handler(this, new HistoryMenuItemClickEventArgs(original));
            }
        }

        public void UpdatePath(string path)
        {
            // The displayed path changes first, then the same path is added to the path control's
            // recent list.
            CurrentPath = path;
            PathCtrl.AddToRecentPaths(path);
        }

        public void ChangeDriveIcon(string DriveName)
        {
            // Two names are recognised. Any other name, including null, falls back to the internal
            // storage icon, the same result as the first name.
            if (DriveName == LookupStrings.StringLookup.XgjuqgnGMU9(17846))
            {
                MyAndroidBtn.ShowInternalStorageIcon();
            }
            else if (DriveName == LookupStrings.StringLookup.XgjuqgnGMU9(17866))
            {
                MyAndroidBtn.ShowSdCardIcon();
            }
            else
            {
                MyAndroidBtn.ShowInternalStorageIcon();
            }
        }

        public override void Dispose()
        {
            // The drive loader is stopped before handlers are detached, then each drive item
            // already in the menu loses its click handler before the base cleanup runs.
            driveLoaderThread.Abort();
            DetachDriveMenuHandlers();
            base.Dispose();
        }

        private void DetachDriveMenuHandlers()
        {
            foreach (MenuItem item in GetDriveMenuItems())
            {
                item.Click -= DriveMenuItem_Click;
            }
        }

        /// <summary>
        /// Used as a method-group predicate in LoadDrives' Where filter. IsReady is read on the
        /// loader thread, where it may block.
        /// </summary>
        private static bool IsDriveReady(DriveInfo driveInfo)
        {
            return driveInfo.IsReady;
        }
    }
}
