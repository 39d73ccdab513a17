/*
 * Provides an abstract WPF tab for one transfer profile that subclasses finish by setting the
 * three header brushes, calling SetTitle and implementing the abstract members. The constructor
 * builds the header from a fixed-height band and a title. The header background is recomputed
 * whenever a brush is set or IsSelected or IsMouseOver changes. Setting StatusBandType recolours
 * the band. Subclasses report to their ancestors through two bubbling routed events,
 * CloseTabRequested and ShowFtpServerSettingsPage. They can also use GetStatusMsg and
 * ShowTransferInProgressMsgBox for user-facing text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using AlneVan.StringResources;
using DSUtilities.CustomMessageBox;
using TransferProfiles;

namespace AlneVan.TransferTabControl
{
    /// <summary>
    /// Tab of one transfer profile. Its header shows the profile's name over a status band; the
    /// header's background follows selection and mouse-over.
    /// </summary>
    public abstract class TransferTabItem : TabItemEx, IDisposable
    {
        /// <summary>
        /// Bubble routing lets one handler on the TabControl or window catch the request from any
        /// tab; the event accessors below wrap AddHandler and RemoveHandler so += and -= work.
        /// </summary>
        public static readonly RoutedEvent CloseTabRequestedEvent = EventManager.RegisterRoutedEvent("CloseTabRequested", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TransferTabItem));
        public static readonly RoutedEvent ShowFtpServerSettingsPageEvent = EventManager.RegisterRoutedEvent("ShowFtpServerSettingsPage", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TransferTabItem));

        /// <summary>
        /// Read once in the constructor; a later change on the profile does not update it.
        /// </summary>
        protected readonly string _connectionType;
        /// <summary>
        /// Kept so SetTitle reads ProfileName when it is called; the title stays empty until a
        /// subclass calls it.
        /// </summary>
        private readonly ITransferProfile _profile;
        private readonly TextBlock _title = new TextBlock { Margin = new Thickness(6, 2, 6, 2) };
        /// <summary>
        /// The band keeps its 3-pixel height even with a null background, so the header does not
        /// change size when the status goes to None.
        /// </summary>
        private readonly Border _statusBand = new Border { Height = 3 };
        private readonly DockPanel _header = new DockPanel();
        /// <summary>
        /// All three brushes start null, so the header is transparent until a subclass sets them.
        /// </summary>
        private Brush _unselectedBrush;
        private Brush _selectedBrush;
        private Brush _mouseHoverBrush;
        private StatusBandType _statusBandType;

        protected TransferTabItem(ITransferProfile profile)
        {
            _profile = profile;
            _connectionType = profile.ConnectionType;
            // The application may give its own SelectedTabColor; this one is used otherwise.
            if (!Application.Current.Resources.Contains("SelectedTabColor"))
            {
                // Written only when the key is absent, so a value the application already defined
                // wins, and all tabs share the one resource; Application.Current must exist or
                // this constructor throws.
                Application.Current.Resources["SelectedTabColor"] = new SolidColorBrush(Color.FromArgb(255, 255, 236, 196));
            }

            // The band is added first and docked to the bottom so the title, added last, fills the
            // rest above it; with the order swapped the band would take the fill.
            DockPanel.SetDock(_statusBand, Dock.Bottom);
            _header.Children.Add(_statusBand);
            _header.Children.Add(_title);
            Header = _header;
        }

        public event RoutedEventHandler CloseTabRequested
        {
            add { AddHandler(CloseTabRequestedEvent, value); }
            remove { RemoveHandler(CloseTabRequestedEvent, value); }
        }

        public event RoutedEventHandler ShowFtpServerSettingsPage
        {
            add { AddHandler(ShowFtpServerSettingsPageEvent, value); }
            remove { RemoveHandler(ShowFtpServerSettingsPageEvent, value); }
        }

        /// <summary>
        /// Not set here; it stays Guid.Empty until a subclass assigns it.
        /// </summary>
        public Guid ProfileGuid { get; protected set; }

        /// <summary>
        /// Each of these setters recomputes the header background at once, so a new brush shows
        /// without waiting for a selection or hover change.
        /// </summary>
        protected Brush UnselectedTabItemBackgroundBrush
        {
            get { return _unselectedBrush; }
            set { _unselectedBrush = value; UpdateHeaderBackground(); }
        }

        protected Brush SelectedTabItemBackgroundBrush
        {
            get { return _selectedBrush; }
            set { _selectedBrush = value; UpdateHeaderBackground(); }
        }

        protected Brush MouseHoverBackgroundBrush
        {
            get { return _mouseHoverBrush; }
            set { _mouseHoverBrush = value; UpdateHeaderBackground(); }
        }

        /// <summary>
        /// The default is None, whose brush is null, matching the band's initial empty background.
        /// </summary>
        public StatusBandType StatusBandType
        {
            get { return _statusBandType; }
            set
            {
                _statusBandType = value;
                _statusBand.Background = GetStatusBandBrush(value);
            }
        }

        public object ToolTipContent
        {
            get { return ToolTip; }
            set { ToolTip = value; }
        }

        protected abstract void UpdateTabColor();

        public abstract bool IsProcessing();

        public abstract void TryCloseTab();

        /// <summary>
        /// Reads the current ProfileName each call, so calling it again picks up a renamed profile.
        /// </summary>
        protected void SetTitle()
        {
            _title.Text = _profile.ProfileName;
        }

        /// <summary>
        /// The base call runs first so normal TabItem behaviour is kept; only the two listed
        /// properties trigger a header repaint.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == IsSelectedProperty || e.Property == IsMouseOverProperty)
            {
                UpdateHeaderBackground();
            }
        }

        private void UpdateHeaderBackground()
        {
            // Selection beats hover, which beats the unselected brush; for example, a selected tab
            // under the mouse keeps the selected brush, and if that brush is null the header is
            // transparent.
            _header.Background = IsSelected ? _selectedBrush : IsMouseOver ? _mouseHoverBrush : _unselectedBrush;
        }

        /// <summary>
        /// No band for None; green while transferring, blue when connected, amber while
        /// connecting and red when refused or failed.
        /// </summary>
        private static Brush GetStatusBandBrush(StatusBandType statusBandType)
        {
            switch (statusBandType)
            {
                case StatusBandType.Transferring: return Brushes.LimeGreen;
                case StatusBandType.Connected: return Brushes.RoyalBlue;
                case StatusBandType.Connecting: return Brushes.Orange;
                case StatusBandType.Refused:
                case StatusBandType.Failed:
                    return Brushes.Red;
            }
            // Also reached by any value outside the listed members.
            return null;
        }

        /// <summary>
        /// Gives localized text from Strings; None and unlisted values give an empty string.
        /// </summary>
        protected string GetStatusMsg(StatusBandType statusBandType)
        {
            switch (statusBandType)
            {
                case StatusBandType.Transferring: return Strings.Transferring;
                case StatusBandType.Connected: return Strings.Connected;
                case StatusBandType.Refused: return Strings.ConnectionRefused;
                case StatusBandType.Failed: return Strings.ConnectionFailed;
                case StatusBandType.Connecting: return Strings.Connecting;
            }
            return string.Empty;
        }

        protected CustomDialogResult ShowTransferInProgressMsgBox()
        {
            // The caption is the current title text, empty if SetTitle has not run; the box is
            // disposed once ShowDialog returns its answer.
            using (var msgBox = new YesNoMsgBox(Strings.TransferInProgressCloseTab, _title.Text, System.Windows.Forms.MessageBoxIcon.Question))
            {
                return msgBox.ShowDialog();
            }
        }

        /// <summary>
        /// Callers pass plain RoutedEventArgs; the routed event is set here.
        /// </summary>
        protected void RaiseCloseTabRequestedEvent(RoutedEventArgs e)
        {
            // Any RoutedEvent already on the arguments is overwritten, so whatever the caller
            // passes is raised as CloseTabRequested.
            e.RoutedEvent = CloseTabRequestedEvent;
            RaiseEvent(e);
        }

        protected void RaiseShowFtpServerSettingsPageEvent()
        {
            // Fresh arguments on each call; the tab itself is the source.
            RaiseEvent(new RoutedEventArgs(ShowFtpServerSettingsPageEvent));
        }

        /// <summary>
        /// Does nothing at this level; subclasses override it to release what they hold.
        /// </summary>
        public virtual void Dispose()
        {
        }
    }
}
