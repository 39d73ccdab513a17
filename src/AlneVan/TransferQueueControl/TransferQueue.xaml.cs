/*
 * Hosts a WPF list of FTP transfer requests and drives them through a TransferHelper. Requests are
 * added, reordered and removed through the list view and its buttons. Start hands the queue to the
 * helper, whose threads then claim work one request at a time through GetNextAvailableRequest,
 * with adds, claims and removals guarded by _thisLock. Log, error, FTP-client borrow/return and
 * drive-button events from the helper are re-raised from this control. File and folder conflicts
 * raised on worker threads are marshalled to the UI thread and serialized by two AutoResetEvents,
 * and a "do this for all" answer is reused until the queue becomes empty.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AlneVan.FileFolderConflictDialog;
using AlneVan.StringResources;
using AlneVan.TransferQueueControl.ExtendedButtons;
using FtpTransferCore;
using FtpTransferCore.FileFolderConflictResolution;
using FileConflictResolution = FtpTransferCore.FileFolderConflictResolution.FileConflictResolution;
using FtpTransferCore.FtpComponentContract;
using FtpTransferCore.TransferRequest;
using FtpTransferCore.UiControls;
using AlneVan.TransferTabControl;
using FtpTransferCore.ClientSettings;
using Newtonsoft.Json;
using TransferProfiles;
using AfmDatabaseLayer;

#endregion

namespace AlneVan.TransferQueueControl
{
    /// <summary>
    /// Interaction logic for TransferQueue.xaml
    /// </summary>
    public sealed partial class TransferQueue : UserControl, IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Property names passed to FirePropertyChanged by the TotalItems and TransferStatusMessage
        /// setters.
        /// </summary>
        public const string TotalItemsProperty = "TotalItems";
        public const string TransferStatusProperty = "TransferStatus";

        /// <summary>
        /// Backing list of queued requests, always read and written through Volatile so that worker
        /// threads calling GetNextAvailableRequest see the instance created in the constructor.
        /// </summary>
        public ObservableCollection<TransferRequestEx> TransferRequests;
        /// <summary>
        /// Created only when the constructors receive non-null source settings.
        /// UnregisterTransferHelperEvents sets it back to null during Dispose.
        /// </summary>
        public TransferHelper TransferHelper;

        /// <summary>
        /// Occurs when TransferRequest has completed
        /// </summary>
        public event EventHandler TransferCompleted;

        /// <summary>
        /// Raised from the Status setter on every assignment unless _isDisposing is set.
        /// </summary>
        public event EventHandler StatusChanged;
        public event EventHandler<LogMessageAvailableEventArgs> LogMessageAvailable;
        public event EventHandler<ErrorOccurredEventArgs> ErrorOccurred;

        /// <summary>
        /// Re-raised from the TransferHelper event of the same name with this control as the
        /// sender. The handler fills in the event arguments for the helper.
        /// </summary>
        public event EventHandler<BorrowFtpClientRequestedEventArgs> BorrowFtpClientRequested;
        public event EventHandler ReturnFtpClientRequested;

        /// <summary>
        /// Raised when a removal leaves the list view with no items.
        /// </summary>
        public event EventHandler Cleared;
        /// <summary>
        /// Raised with a null sender when the queue becomes empty after a removal or a completed
        /// transfer, and when the helper raises EnableChangeDriveButton.
        /// </summary>
        public event EventHandler EnableChangeDriveRequested;
        /// <summary>
        /// Serializes changes to TransferRequests between the UI thread and the helper threads that
        /// call GetNextAvailableRequest.
        /// </summary>
        private readonly object _thisLock = new object();
        /// <summary>
        /// Starts signaled, so the first worker thread that reaches ResolveFileConflict or
        /// ResolveDirConflict passes at once. Later workers block until the UI-thread resolution
        /// calls Set.
        /// </summary>
        private readonly AutoResetEvent _mutexEvent = new AutoResetEvent(true);
        /// <summary>
        /// Starts signaled. Lets worker threads that arrive while a conflict dialog is open go
        /// through the "wait for visibility" path one at a time. The finally blocks always set it
        /// again.
        /// </summary>
        private readonly AutoResetEvent _dialogWaitEvent = new AutoResetEvent(true);
        /// <summary>
        /// Answer reused for every later file conflict while _isConflictResolutionForAllEnabled is
        /// true.
        /// </summary>
        private FileConflictResolution _conflictResolutionForAll;
        private FolderConflictResolution _folderConflictResolutionForAll;
        private bool _isConflictResolutionForAllEnabled;
        private bool _isFolderConflictResolutionForAllEnabled;
        /// <summary>
        /// Seconds spent in WaitUntilMainWindowIsVisible, passed to the replace dialogs so they can
        /// take the elapsed wait into account.
        /// </summary>
        private TimeSpan _waitedTime = TimeSpan.Zero;
        /// <summary>
        /// Result of the last WaitUntilMainWindowIsVisible call: false means the wait timed out or
        /// disposal began.
        /// </summary>
        private bool _isMainWindowVisibile;
        /// <summary>
        /// Static, so one open conflict dialog in any TransferQueue instance makes the conflict
        /// handlers of all instances take the waiting path.
        /// </summary>
        private static bool _isConflictDlgDisplayed;
        /// <summary>
        /// Backing Field of <see cref="TotalItems"/> property
        /// </summary>
        private int _totalItems;
        private string _transferStatusMessage;
        private TransferQueueStatus _status;
        /// <summary>
        /// Set by StopTransfer and cleared by StartTransfer. While true, GetNextAvailableRequest
        /// hands out no work and state change notifications no longer refresh the status message.
        /// </summary>
        private bool _isForceStopped;
        public bool _isDisposing;
        /// <summary>
        /// Set only by the single-settings constructor. It keeps StartTransfer from replacing the
        /// mobile-specific ParallelTransferCapacity with the configured value.
        /// </summary>
        private readonly bool _isMobileConnection;
        private int _parallelTransferCapacity;

        /// <summary>
        /// Chooses between MoveSelectedItemsUp and MoveSelectedItemsDown in MoveUpOrDown.
        /// </summary>
        private enum MoveDirection
        {
            Up,
            Down
        }

        /// <summary>
        /// Written only by the constructors and StartTransfer. It is 1 or 5 from the application
        /// settings, or a mobile-specific value.
        /// </summary>
        public int ParallelTransferCapacity
        {
            get
            {
                return _parallelTransferCapacity;
            }

            private set
            {
                _parallelTransferCapacity = value;
            }
        }

        /// <summary>
        /// Gets total items available in TransferQueue
        /// </summary>
        public int TotalItems
        {
            get
            {
                return _totalItems;
            }

            // Also drives the Start button: an empty queue disables it and any count above zero
            // enables it. The setter touches a control, so it must run on the UI thread.
            private set
            {
                _totalItems = value;
                StartBtn.IsEnabled = !(_totalItems == 0);
                FirePropertyChanged(TotalItemsProperty);
            }
        }

        /// <summary>
        /// Cleared at the start of every StartTransfer. Code with internal or derived access sets
        /// it.
        /// </summary>
        public bool IsAnyFileFailed { get; protected internal set; }

        public string TransferStatusMessage
        {
            get { return _transferStatusMessage; }
            private set
            {
                _transferStatusMessage = value;
                FirePropertyChanged(TransferStatusProperty);
            }
        }

        /// <summary>
        /// Gets or sets the current status of the transfer queue.
        /// </summary>
        private TransferQueueStatus Status
        {
            get
            {
                return _status;
            }
            // The field is updated even during disposal. Only the StatusChanged notification is
            // skipped then.
            set
            {
                _status = value;

                if (_isDisposing) return;
                FireStatusChanged();
            }
        }

        private void FireStatusChanged()
        {
            EventHandler handler = StatusChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// True only after the two-settings constructor, which pairs a source and a destination
        /// connection.
        /// </summary>
        public bool IsFxpTransfer { get; private set; }

        /// <summary>
        /// Constructor. Constructs a transfer queue with specified source and destination connection settings.
        /// When this is called, all the transfer requests added, are considered as File Xchange Protocol.
        /// </summary>
        /// <param name="leftFtpConnSettings">Source FtpConnectionSettings</param>
        /// <param name="rightFtpConnSettings">Destination FtpConnectionSettings</param>
        public TransferQueue(IFtpConnectionSettings leftFtpConnSettings, IFtpConnectionSettings rightFtpConnSettings)
        {
            // The collection exists before InitializeComponent, so XAML-triggered handlers never
            // see a null queue.
            Volatile.Write(ref TransferRequests, new ObservableCollection<TransferRequestEx>());
            InitializeComponent();

            // FXP queues always use the configured channel count. The mobile rule in the other
            // constructor does not apply here.
            ParallelTransferCapacity = GetConfiguredParallelTransferCapacity();
            SetTransferHelper(leftFtpConnSettings, rightFtpConnSettings);

            IsFxpTransfer = true;
        }

        /// <summary>
        /// Maps the user setting to a thread count: NumberOfTransferChannels.One gives 1. Every
        /// other value, including a null setting, gives 5.
        /// </summary>
        private static int GetConfiguredParallelTransferCapacity()
        {
            NumberOfTransferChannels? noOfTransferChannels = ApplicationSettingsManager.Instance.ApplicationSettings.GeneralConnectionSettings.NoOfTransferChannels;
            if (noOfTransferChannels == NumberOfTransferChannels.One)
            {
                return 1;
            }
            return 5;
        }

        /// <summary>
        /// With null source settings no helper is created and no helper events are wired.
        /// StartTransfer then dereferences a null TransferHelper if called with items.
        /// </summary>
        private void SetTransferHelper(IFtpConnectionSettings srcFtpConnSettings, IFtpConnectionSettings destFtpConnSettings)
        {
            if (srcFtpConnSettings != null)
            {
                TransferHelper = new TransferHelper(this, srcFtpConnSettings, destFtpConnSettings);
                RegisterTransferHelperEvents();
            }
        }

        /// <summary>
        /// UnregisterTransferHelperEvents removes these subscriptions before it disposes the
        /// helper.
        /// </summary>
        private void RegisterTransferHelperEvents()
        {
            TransferHelper.LogMessageArrived += TransferHelper_LogMessageArrived;
            TransferHelper.ErrorOccurred += TransferHelper_ErrorOccurred;
            TransferHelper.BorrowFtpClientRequested += TransferHelper_BorrowFtpClientRequested;
            TransferHelper.ReturnFtpClientRequested += TransferHelper_ReturnFtpClientRequested;
            TransferHelper.EnableChangeDriveButton += TransferHelper_EnableChangeDriveButton;
        }

        /// <summary>
        /// Forwards the helper request with a null sender, the same as the queue-empty paths in
        /// RemoveSelectedRequests and OnTransferCompleted.
        /// </summary>
        private void TransferHelper_EnableChangeDriveButton(object sender, EventArgs e)
        {
            EventHandler handler = EnableChangeDriveRequested;
            if (handler != null) handler(null, EventArgs.Empty);
        }

        /// <summary>
        /// Constructs an instance of TransferQueue class with specified FtpConnectionSettings
        /// </summary>
        /// <param name="settings">FtpConnectionSettings instance.</param>
        public TransferQueue(IFtpConnectionSettings settings)
        {
            Volatile.Write(ref TransferRequests, new ObservableCollection<TransferRequestEx>());

            InitializeComponent();

            var isMobileSettings = settings is MobileConnectionSettings;
            // For MobileConnectionSettings the capacity is 2 when the host equals the fixed
            // address string and 5 otherwise. Other settings use the configured channel count.
            // StartTransfer does not refresh the mobile value.
            ParallelTransferCapacity = isMobileSettings ? ((settings.Host.Equals("192.168.4.1")) ? 2 : 5) : GetConfiguredParallelTransferCapacity();
            if (isMobileSettings)
            {
                _isMobileConnection = true;
            }

            SetTransferHelper(settings);
        }

        private void SetTransferHelper(IFtpConnectionSettings settings)
        {
            if (settings != null)
            {
                TransferHelper = new TransferHelper(this, settings);
                RegisterTransferHelperEvents();
            }
        }

        private void TransferHelper_LogMessageArrived(object sender, LogMessageAvailableEventArgs e)
        {
            OnLogMessageArrived(e);
        }
        private void OnLogMessageArrived(LogMessageAvailableEventArgs e)
        {
            EventHandler<LogMessageAvailableEventArgs> handler = LogMessageAvailable;
            if (handler != null) handler(this, e);
        }

        private void TransferHelper_ErrorOccurred(object sender, ErrorOccurredEventArgs e)
        {
            OnErrorOccurred(e);
        }
        private void OnErrorOccurred(ErrorOccurredEventArgs e)
        {
            EventHandler<ErrorOccurredEventArgs> handler = ErrorOccurred;
            if (handler != null) handler(this, e);
        }

        private void TransferHelper_BorrowFtpClientRequested(object sender, BorrowFtpClientRequestedEventArgs e)
        {
            OnBorrowFtpClientRequested(e);
        }
        private void OnBorrowFtpClientRequested(BorrowFtpClientRequestedEventArgs e)
        {
            EventHandler<BorrowFtpClientRequestedEventArgs> handler = BorrowFtpClientRequested;
            if (handler != null) handler(this, e);
        }

        private void TransferHelper_ReturnFtpClientRequested(object sender, EventArgs e)
        {
            OnReturnFtpClientRequested();
        }

        private void OnReturnFtpClientRequested()
        {
            EventHandler handler = ReturnFtpClientRequested;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the busy cursor and appends each request under _thisLock, selecting each one as it
        /// goes. Every element must be a TransferRequestEx, because the foreach casts the
        /// non-generic sequence and throws on any other type.
        /// </summary>
        public void AddTransferRequests(System.Collections.IEnumerable requestsToAdd)
        {
            UiServices.SetBusyState();
            lock (_thisLock)
            {
                TransferQueueLvw.SelectedItems.Clear();

                foreach (TransferRequestEx request in requestsToAdd)
                {
                    // A request added while a transfer is running is set to Waiting, so a helper
                    // thread can claim it through GetNextAvailableRequest in the same run.
                    request.IsInProgress = false; 
                    if (IsTransferInProgress())
                        request.State = TransferRequestState.Waiting;
                    // Duplicates match on source name, source directory, destination directory and
                    // type. An unfinished duplicate is replaced and the new request goes to the
                    // end of the list. A completed duplicate is left in place and the new request
                    // is not added.
                    if (IsDuplicate(request))
                    {
                        TransferRequestEx dupRequest = GetDuplicateRequest(request); 
                        if(dupRequest.State != TransferRequestState.Completed && dupRequest.State != TransferRequestState.RemovedCompleted)
                        {
                            Volatile.Read(ref TransferRequests).Remove(dupRequest);

                                // Copies the old entry's resume offsets and flag, so the
                                // replacement continues where the removed request stopped.
                                request.FileResumeOffset = dupRequest.FileResumeOffset;
                                request.DirResumeOffset = dupRequest.DirResumeOffset;
                                request.IsToResume = dupRequest.IsToResume;

                            Volatile.Read(ref TransferRequests).Add(request);
                        }
                       
                    }
                    else
                    {
                        Volatile.Read(ref TransferRequests).Add(request);
                    }

                    // Replaces the leading four characters "/new" with "/org". For example
                    // "/newcomm/a" becomes "/orgcomm/a".
                    if (request.DestinationDirPath.StartsWith("/newcomm"))
                    {
                        request.DestinationDirPath = "/org" + request.DestinationDirPath.Substring(4);
                    }

                    SelectItem(request);
                }
                // Reassigns the list view's source after every batch. The reorder and remove paths
                // do the same.
                TransferQueueLvw.TransferRequests = Volatile.Read(ref TransferRequests);
                TransferQueueLvw.Focus();
            }

            // Runs outside the lock. It scrolls to the list view's SelectedItem and refreshes the
            // count, which enables Start.
            ScrollSelectedItemIfAnyIntoView();
            UpdateTotalItemsCount();
        }

        /// <summary>
        /// True when GetDuplicateRequest finds an existing entry with the same source name, source
        /// directory, destination directory and type.
        /// </summary>
        private bool IsDuplicate(TransferRequestEx newTransferRequest)
        {
            TransferRequestEx duplicateRequest = GetDuplicateRequest(newTransferRequest);
            if (duplicateRequest == null)
                return false;
            else
                return true;
        }

        private TransferRequestEx GetDuplicateRequest(TransferRequestEx newTransferRequest)
        {
            return Volatile.Read(ref TransferRequests).FirstOrDefault(request => (request.SourceItemName == newTransferRequest.SourceItemName && request.SourceDirPath == newTransferRequest.SourceDirPath && request.DestinationDirPath == newTransferRequest.DestinationDirPath && request.Type == newTransferRequest.Type));
        }

        private void SelectItem(ITransferRequest itemToSelect)
        {
            TransferQueueLvw.SelectedItems.Add(itemToSelect);
            TransferQueueLvw.Focus();
        }

        private void ScrollSelectedItemIfAnyIntoView()
        {
            TransferQueueLvw.ScrollIntoView(TransferQueueLvw.SelectedItem);
        }

        /// <summary>
        /// Start from the button re-runs the whole queue. Unlike a direct StartTransfer call, it
        /// first puts every item back to Waiting, including completed ones, and resets retry
        /// counts.
        /// </summary>
        private void StartBtn_Click(object sender, RoutedEventArgs e)
        {
            if (!Volatile.Read(ref TransferRequests).Any()) return;

            ResetStateOfTransferItems();

            StartTransfer();
        }

        private void ResetStateOfTransferItems()
        {
            foreach (var transferRequestEx in Volatile.Read(ref TransferRequests))
            {
                transferRequestEx.State = TransferRequestState.Waiting;
                transferRequestEx.IsInProgress = false;
                transferRequestEx.RetryCount = 0;
            }
        }

        /// <summary>
        /// Order matters. The flag reset reopens GetNextAvailableRequest, Status becomes
        /// Transferring before the buttons are updated so Move and Remove are disabled, and items
        /// stopped earlier go back to Waiting before the helper starts pulling work.
        /// </summary>
        public void StartTransfer()
        {
            _isForceStopped = false;

            // An empty queue leaves Status, the buttons and the helper untouched.
            if (Volatile.Read(ref TransferRequests).Count <= 0) return;

            Status = TransferQueueStatus.Transferring;

            IsAnyFileFailed = false;
            HandleButtonStateForTransferring();
            UpdateRequestStatus();
            if (!_isMobileConnection)
            {
                ParallelTransferCapacity = GetConfiguredParallelTransferCapacity();
            }
            TransferHelper.StartTransfer();
        }
        public bool IsTransferInProgress()
        {
            return Status == TransferQueueStatus.Transferring;
        }

        /// <summary>
        /// Marshals itself to the UI thread asynchronously when called from a worker thread. It
        /// swaps Start for an enabled Stop button and turns off multiple selection during the run.
        /// </summary>
        private void HandleButtonStateForTransferring()
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke(new Action(HandleButtonStateForTransferring));
                return;
            }

            StartBtn.Visibility = Visibility.Collapsed;
            StopBtn.Visibility = Visibility.Visible;
            StopBtn.IsEnabled = true;

            UpdateStateOfButtons();
            TransferQueueLvw.IsMultipleSelectionEnabled = false;
        }

        /// <summary>
        /// Undoes UpdateTransferRequestsStateForStop: items it marked Stopped become Waiting again.
        /// Completed or failed items keep their state.
        /// </summary>
        private void UpdateRequestStatus()
        {
            foreach (var request in Volatile.Read(ref TransferRequests).Where(request => request.State == TransferRequestState.Stopped))
                request.State = TransferRequestState.Waiting;
        }

        /// <summary>
        /// Called by helper threads. Under _thisLock it claims the first Waiting item not yet in
        /// progress by setting IsInProgress, so two threads never get the same request. It returns
        /// null when the queue is disposing, force-stopped or has nothing left.
        /// </summary>
        public TransferRequestEx GetNextAvailableRequest()
        {
            lock (_thisLock)
            {
                if (_isDisposing || _isForceStopped) return null;
                foreach (var transferRequestEx in Volatile.Read(ref TransferRequests))
                {
                    if (transferRequestEx.State == TransferRequestState.Waiting && !transferRequestEx.IsInProgress)
                    {
                        transferRequestEx.IsInProgress = true;
                        // The subscription is removed again in UpdateTransferRequestsStateForStop
                        // and Remove.
                        transferRequestEx.PropertyChanged += TransferRequestEx_PropertyChanged;

                        return transferRequestEx;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Refreshes the status line only while exactly one transfer runs. Any property name
        /// containing "State" counts. With more transfers the count-based message is left to other
        /// callers of UpdateTransferStatusMessage.
        /// </summary>
        private void TransferRequestEx_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_isForceStopped) return;

            if (e.PropertyName.Contains("State") && TransferHelper.CurrentTransferCount == 1)
            {
                UpdateTransferStatusMessage();
            }
        }


        /// <summary>
        /// Callable from any thread: off the UI thread it re-queues itself with BeginInvoke and
        /// returns immediately.
        /// </summary>
        internal void UpdateTransferStatusMessage()
        {
            if (_isDisposing) return;

            if (Dispatcher.CheckAccess())
            {
                TransferStatusMessage = GetTransferStatusMessage();
            }
            else
            {
                Dispatcher.BeginInvoke(new Action(UpdateTransferStatusMessage));
            }
        }

        /// <summary>
        /// Chooses the text by the helper's running count. 0 gives an empty string, 1 names the
        /// file in progress, and, for example, 3 gives the localized multi-transfer text formatted
        /// with 3.
        /// </summary>
        private string GetTransferStatusMessage()
        {
            switch (TransferHelper.CurrentTransferCount)
            {
                case 0:
                    return String.Empty;
                case 1:
                    return GetTransferStatusMessageForSingleTransfer();
                default:
                    return GetTransferStatusMessageForMultipleTransfers();
            }
        }

        /// <summary>
        /// Uses the first request flagged IsInProgress. An empty queue, no such request, or no
        /// current file name yields an empty string.
        /// </summary>
        private string GetTransferStatusMessageForSingleTransfer()
        {
            if (Volatile.Read(ref TransferRequests).Count <= 0)
                return String.Empty;

            var request = Volatile.Read(ref TransferRequests).FirstOrDefault(r => r.IsInProgress);
            if (request == null) return String.Empty;
            string fileName = request.CurrentTransferringFileName;
            if (String.IsNullOrEmpty(fileName))
                return String.Empty;
            return string.Format("{0} : {1}", Strings.Transferring, fileName);
        }

        private string GetTransferStatusMessageForMultipleTransfers()
        {
            return string.Format(Strings.TransferringMultipleFfileConcurrently, TransferHelper.CurrentTransferCount);
        }

        /// <summary>
        /// Disables Stop at once against repeated clicks. The stop runs on a new thread with the
        /// caller's cultures, so the UI thread does not wait on TransferHelper.Stop.
        /// </summary>
        private void StopBtn_Click(object sender, RoutedEventArgs e)
        {
            StopBtn.IsEnabled = false;
            var thread = new Thread(StopTransfer) { CurrentCulture = Thread.CurrentThread.CurrentCulture, CurrentUICulture = Thread.CurrentThread.CurrentUICulture, Name = "Transfer Queue - Stop Transfer" };
            thread.Start();
        }

        /// <summary>
        /// The flag is set before the helper stops, so no thread can claim a new request while the
        /// stop is in progress.
        /// </summary>
        private void StopTransfer()
        {
            _isForceStopped = true;
            TransferHelper.Stop();
        }

        /// <summary>
        /// Only Waiting items become Stopped. Running, completed and failed items keep their state
        /// but lose the in-progress flag, retry count and state-change subscription.
        /// </summary>
        public void UpdateTransferRequestsStateForStop()
        {
            foreach (var transferRequestEx in Volatile.Read(ref TransferRequests))
            {
                transferRequestEx.IsInProgress = false;
                transferRequestEx.RetryCount = 0;
                transferRequestEx.PropertyChanged -= TransferRequestEx_PropertyChanged;
                if (transferRequestEx.State == TransferRequestState.Waiting)
                {
                    transferRequestEx.State = TransferRequestState.Stopped;
                }
            }
        }

        /// <summary>
        /// Button path for removal. TransferQueueLvw_KeyDown runs the same three steps for the
        /// Delete key.
        /// </summary>
        private void RemoveBtn_Click(object sender, RoutedEventArgs e)
        {
            RemoveSelectedRequests();
            UpdateTotalItemsCount();
            ResetConflictResolutionForAllIfQueueEmpty();
        }

        /// <summary>
        /// The selection is ordered by ascending index. lastRemovedIndex ends up as the position
        /// of the last selected item after the earlier ones are gone. Example: with five items and
        /// indices 1 and 3 selected, item 1 is removed, old item 3 is found at index 2 and removed,
        /// and the item now at index 2 (old index 4) gets selected.
        /// </summary>
        private void RemoveSelectedRequests()
        {
            // File names of removed requests that were Running. They are sent to the helper as a
            // JSON array, for example ["a.txt"], or "[]" when none were running.
            var removedRunningTransfers = new List<String>();
            var requestsToRemove = GetSelectedRequests();
            var lastRemovedIndex = 0;
            foreach (var request in requestsToRemove)
            {
                lastRemovedIndex = Volatile.Read(ref TransferRequests).IndexOf(request);

                if (request.State == TransferRequestState.Running)
                    removedRunningTransfers.Add(request.CurrentTransferringFileName);

                Volatile.Read(ref TransferRequests).Remove(request);
                // Each removed request is disposed here, so it must not be reused after removal.
                request.Dispose();
            }
            string removedCommTransfers = JsonConvert.SerializeObject(removedRunningTransfers);
            if(TransferHelper!=null)
            {
                TransferHelper.SendTransferRemovedCommand(removedCommTransfers);
            }
            // With an empty selection lastRemovedIndex stays 0, so the first remaining item
            // becomes selected.
            ScrollSelectedItemsInAscendingOrder(lastRemovedIndex);

            if (Volatile.Read(ref TransferRequests).Count <= 0)
            {
                EventHandler handler = EnableChangeDriveRequested;
                if (handler != null) handler(null, EventArgs.Empty);
            }

            TransferQueueLvw.TransferRequests = Volatile.Read(ref TransferRequests);
        }

        /// <summary>
        /// For example, with three items left and startIndex 3, the pre-decrement selects index 2.
        /// With startIndex 1, index 1 is selected as is. An empty list raises Cleared and selects
        /// nothing.
        /// </summary>
        private void ScrollSelectedItemsInAscendingOrder(int startIndex)
        {
            // if there is an item at <startIndex>. Select that
            // if not, Select the item at <startIndex - 1>

            var itemsCollection = TransferQueueLvw.Items;
            if (itemsCollection.Count <= 0)
            {
                FireCleared();
                return;
            }
            TransferQueueLvw.SelectedItem = (startIndex >= itemsCollection.Count ? itemsCollection[--startIndex] : itemsCollection[startIndex]);
            TransferQueueLvw.ScrollIntoView(TransferQueueLvw.SelectedItem);
            FoucseSelectedItem(TransferQueueLvw.SelectedItem);
        }

        private void FireCleared()
        {
            EventHandler handler = Cleared;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// The container can be null when the item has no generated ListViewItem yet, so focus is
        /// skipped in that case.
        /// </summary>
        private void FoucseSelectedItem(object selectedItem)
        {
            var container = (ListViewItem)TransferQueueLvw.ItemContainerGenerator.ContainerFromItem(selectedItem);
            if (container != null)
                container.Focus();
        }

        /// <summary>
        /// Sorts the selection by list position before copying it. A fixed array is returned
        /// because the callers remove and reinsert these items, which changes SelectedItems while
        /// they iterate.
        /// </summary>
        private IEnumerable<TransferRequestEx> GetSelectedRequests()
        {
            TransferQueueLvw.OrderSelectedItemsbyIndexInAscending();
            return TransferQueueLvw.SelectedItems.Cast<TransferRequestEx>().ToArray();
        }

        private void UpdateTotalItemsCount()
        {
            TotalItems = Volatile.Read(ref TransferRequests).Count;
        }

        /// <summary>
        /// The "do this for all" answers for files and folders survive until the queue is empty.
        /// Removals and transfer completion call this check.
        /// </summary>
        private void ResetConflictResolutionForAllIfQueueEmpty()
        {
            if (Volatile.Read(ref TransferRequests).Any())
                return;

            _isConflictResolutionForAllEnabled = false;
            _isFolderConflictResolutionForAllEnabled = false;
        }

        /// <summary>
        /// When the first item is in the selection the button is disabled instead, so
        /// MoveSelectedItemsUp never sees an item at index 0 from this path.
        /// </summary>
        private void MoveUpBtn_Click(object sender, RoutedEventArgs e)
        {
            if (IsFirstItemSelected())
            {
                MoveUpBtn.IsEnabled = false;
                return;
            }
            MoveUpOrDown(MoveDirection.Up);
        }

        private bool IsFirstItemSelected()
        {
            return TransferQueueLvw.SelectedItems.Contains(GetFirstTransferRequest());
        }

        /// <summary>
        /// Assumes the list view has items. UpdateStateOfButtons only calls the first and last
        /// checks when something is selected.
        /// </summary>
        private TransferRequestEx GetFirstTransferRequest()
        {
            return (TransferRequestEx)TransferQueueLvw.Items[0];
        }

        /// <summary>
        /// Removing and reinserting items drops them from the list view's selection, so the moved
        /// requests are added back afterwards to keep the same set selected.
        /// </summary>
        private void MoveUpOrDown(MoveDirection direction)
        {
            if (TransferQueueLvw.SelectedItems.Count == 0) return;

            var selectedRequests = GetSelectedRequests();
            if (direction == MoveDirection.Up)
                MoveSelectedItemsUp(selectedRequests);
            else
                MoveSelectedItemsDown(selectedRequests);

            foreach (var request in selectedRequests)
            {
                TransferQueueLvw.SelectedItems.Add(request);
            }

            TransferQueueLvw.TransferRequests = Volatile.Read(ref TransferRequests);
            TransferQueueLvw.ScrollIntoView(TransferQueueLvw.SelectedItem);
        }

        /// <summary>
        /// Ascending order lets adjacent selected items move as a block. With A B C D and B, C
        /// selected, B goes to 0 (B A C D), then C goes from 2 to 1 (B C A D).
        /// </summary>
        private void MoveSelectedItemsUp(IEnumerable<TransferRequestEx> selectedRequests)
        {
            // Move Up in Ascending order.
            foreach (var request in selectedRequests)
            {
                var oldIndex = Volatile.Read(ref TransferRequests).IndexOf(request);
                if (IsRequestAtTop(oldIndex))
                    continue;
                Volatile.Read(ref TransferRequests).Remove(request);
                Volatile.Read(ref TransferRequests).Insert(oldIndex - 1, request);
            }
        }

        private static bool IsRequestAtTop(int index)
        {
            return index == 0;
        }

        /// <summary>
        /// Processing in descending order keeps adjacent selections together. With A B C D and B, C
        /// selected, C moves to 3 (A B D C), then B moves from 1 to 2 (A D B C).
        /// </summary>
        private void MoveSelectedItemsDown(IEnumerable<TransferRequestEx> selectedRequests)
        {
            // Move Down in Desecnding order.
            foreach (var request in selectedRequests.Reverse())
            {
                var oldIndex = Volatile.Read(ref TransferRequests).IndexOf(request);
                if (IsRequestAtBottom(oldIndex))
                    continue;

                Volatile.Read(ref TransferRequests).Remove(request);
                Volatile.Read(ref TransferRequests).Insert(oldIndex + 1, request);
            }
        }

        private bool IsRequestAtBottom(int index)
        {
            return index == Volatile.Read(ref TransferRequests).Count - 1;
        }

        /// <summary>
        /// Mirror of MoveUpBtn_Click: a selection that includes the last item disables the button
        /// instead of moving.
        /// </summary>
        private void MoveDownBtn_Click(object sender, RoutedEventArgs e)
        {
            if (IsLastItemSelected())
            {
                MoveDownBtn.IsEnabled = false;
                return;
            }
            MoveUpOrDown(MoveDirection.Down);
        }

        private bool IsLastItemSelected()
        {
            return TransferQueueLvw.SelectedItems.Contains(GetLastTransferRequest());
        }

        private TransferRequestEx GetLastTransferRequest()
        {
            return (TransferRequestEx)TransferQueueLvw.Items[TransferQueueLvw.Items.Count - 1];
        }

        private void TransferQueueLvw_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateStateOfButtons();
        }

        /// <summary>
        /// While transferring, Move Up, Move Down and Remove are all disabled. Otherwise Remove
        /// follows the selection, and each move button is off when the selection already touches
        /// that end.
        /// </summary>
        private void UpdateStateOfButtons()
        {
            if (Status == TransferQueueStatus.Transferring)
            {
                MoveUpBtn.IsEnabled = MoveDownBtn.IsEnabled = RemoveBtn.IsEnabled = false;
            }
            else
            {
                RemoveBtn.IsEnabled = TransferQueueLvw.SelectedItems.Count > 0;
                if (TransferQueueLvw.SelectedItems.Count > 0)
                {
                    MoveUpBtn.IsEnabled = !IsFirstItemSelected();
                    MoveDownBtn.IsEnabled = !IsLastItemSelected();
                }
                else
                {
                    MoveDownBtn.IsEnabled = MoveUpBtn.IsEnabled = false;
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void FirePropertyChanged(String propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public void ScrollIntoView(TransferRequestEx item)
        {
            TransferQueueLvw.ScrollIntoView(item);
        }

        /// <summary>
        /// Remove the specific request from the transfer queue.
        /// </summary>
        /// <param name="transferRequestEx"></param>
        public void Remove(TransferRequestEx transferRequestEx)
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(() => Remove(transferRequestEx));
                return;
            }

            transferRequestEx.PropertyChanged -= TransferRequestEx_PropertyChanged;
            lock (_thisLock)
            {
                Volatile.Read(ref TransferRequests).Remove(transferRequestEx);
            }
            transferRequestEx.Dispose();

            UpdateTotalItemsCount();
        }

        /// <summary>
        /// Called when the helper finishes. Status is set to Stopped first, even during disposal,
        /// so IsTransferInProgress turns false. The UI refresh, the TransferCompleted event, the
        /// button reset and the empty-queue notification are skipped when disposing.
        /// </summary>
        public void OnTransferCompleted()
        {
            Status = TransferQueueStatus.Stopped;
            ResetConflictResolutionForAllIfQueueEmpty();
            if (_isDisposing) return;
            UpdateTransferStatusMessage();
            FireTransferCompleted();
            ResetStateButtonsAfterTransferCompleted();
            if (Volatile.Read(ref TransferRequests).Count <= 0)
            {
                EventHandler handler = EnableChangeDriveRequested;
                if (handler != null) handler(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Reverses HandleButtonStateForTransferring on the UI thread. Start is shown, Stop is
        /// hidden and disabled, and multiple selection is enabled again.
        /// </summary>
        private void ResetStateButtonsAfterTransferCompleted()
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke(new Action(ResetStateButtonsAfterTransferCompleted));
                return;
            }

            StartBtn.Visibility = Visibility.Visible;
            StopBtn.Visibility = Visibility.Collapsed;
            StopBtn.IsEnabled = false;

            UpdateStateOfButtons();
            TransferQueueLvw.IsMultipleSelectionEnabled = true;
        }

        private void FireTransferCompleted()
        {
            EventHandler handler = TransferCompleted;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Entry point for a file conflict raised by a transfer thread. While a conflict dialog is
        /// already open, the caller waits its turn on _dialogWaitEvent instead of opening a second
        /// dialog. When its turn comes, it uses any "do this for all" choice made in the meantime.
        /// Otherwise it blinks the tab and main window and waits for this control to become
        /// visible.
        /// </summary>
        public void OnFileConflictOccurred(FileConflictOccuredEventArgs e)
        {
            if (_isConflictDlgDisplayed)
            {
                try
                {
                    _dialogWaitEvent.WaitOne();
                    if (_isConflictResolutionForAllEnabled)
                    {
                        e.ActionToPerform = _conflictResolutionForAll;
                        return;
                    }

                    FlipTabItemBlink(true);

                    BlinkMainWindow();
                    WaitUntilMainWindowIsVisible();
                    if (!_isMainWindowVisibile)
                    {
                        e.ActionToPerform = _conflictResolutionForAll = FileConflictResolution.Skip;
                        _isConflictResolutionForAllEnabled = true;
                        return;
                    }
                }
                finally
                {
                    FlipTabItemBlink(false);
                    _dialogWaitEvent.Set();
                }
            }
            ResolveFileConflict(e);
        }

        /// <summary>
        /// Called on a worker thread, it takes _mutexEvent and re-enters OnFileConflictOccurred on
        /// the UI thread with a blocking Invoke. The UI-thread pass below sets the event again, so
        /// workers are admitted one at a time.
        /// </summary>
        private void ResolveFileConflict(FileConflictOccuredEventArgs e)
        {
            if (!Dispatcher.CheckAccess())
            {
                _mutexEvent.WaitOne();
                Dispatcher.Invoke(() => OnFileConflictOccurred(e));
                return;
            }

            if (_isConflictResolutionForAllEnabled)
            {
                e.ActionToPerform = _conflictResolutionForAll;
            }
            else
            {
                ShowMainWindowIfItIsMinimized();
                BlinkMainWindow();
                FocusForTransfer();

                // The dialog receives the elapsed wait from WaitUntilMainWindowIsVisible.
                // _waitedTime is zero unless an earlier conflict went through that wait.
                var dialog = new ConfirmFileReplaceDialog(e, _waitedTime);
                dialog.Owner = Application.Current.MainWindow;
                dialog.ShowInTaskbar = false;

                // The flag is true only while ShowDialog blocks. Conflicts arriving from other
                // threads during that time take the waiting path in OnFileConflictOccurred.
                _isConflictDlgDisplayed = true;
                e.ActionToPerform = dialog.ShowDialog();
                _isConflictDlgDisplayed = false;

                // The choice is kept until ResetConflictResolutionForAllIfQueueEmpty finds the queue
                // empty. It therefore carries across Stop and Start of a non-empty queue.
                if (dialog.DoThisForAllConflicts)
                {
                    _isConflictResolutionForAllEnabled = true;
                    _conflictResolutionForAll = e.ActionToPerform;
                }
            }
            _mutexEvent.Set();
        }

        /// <summary>
        /// Restores a minimized main window to Maximized, not to its earlier size. Windows in any
        /// other state are left alone.
        /// </summary>
        private static void ShowMainWindowIfItIsMinimized()
        {
            if (Application.Current.MainWindow != null && Application.Current.MainWindow.WindowState == WindowState.Minimized)
            {
                Application.Current.MainWindow.WindowState = WindowState.Maximized;
            }
        }
        /// <summary>
        /// Runs on the UI thread, using a blocking Invoke from workers. It sets the Blink flag on
        /// the TabItemEx that holds the enclosing ManualTransferControl, if there is one.
        /// </summary>
        private void FlipTabItemBlink(bool value)
        {
            if (_isDisposing) return;
            if (Dispatcher.CheckAccess())
            {
                Focus();
              
                        TabItemEx tabItem = GetCurrentTabItemExOfTransferControl();
                        if (tabItem != null)
                            tabItem.Blink = value;
            }
            else
            {
                Dispatcher.Invoke(() => FlipTabItemBlink(value));
            }
        }

        /// <summary>
        /// Returns null when this control is not inside a ManualTransferControl. Otherwise it casts
        /// that control's Parent to TabItemEx.
        /// </summary>
        private TabItemEx GetCurrentTabItemExOfTransferControl()
        {
            ManualTransferControl.ManualTransferControl manualTransferControl = UiServices.TryFindParent<ManualTransferControl.ManualTransferControl>(this);
            if (manualTransferControl != null)
                return (TabItemEx)manualTransferControl.Parent;
            return null;
        }

        /// <summary>
        /// Flashes the application's main window on the UI thread, passing uint.MaxValue as the
        /// count argument. It does nothing once disposal has begun.
        /// </summary>
        private void BlinkMainWindow()
        {
            if (_isDisposing) return;
            if (Dispatcher.CheckAccess())
            {
                NativeMethods.FlashWindow(Application.Current.MainWindow, uint.MaxValue);
            }
            else
            {
                Dispatcher.Invoke(BlinkMainWindow);
            }
        }
        /// <summary>
        /// Polls IsVisible once a second on the calling thread. The loop exits when the control
        /// becomes visible, when disposal starts, or once _waitedTime exceeds four minutes, which
        /// is after 241 one-second sleeps. _waitedTime holds the elapsed wait and is passed to the
        /// conflict dialogs.
        /// </summary>
        private void WaitUntilMainWindowIsVisible()
        {
            TimeSpan maxDelay = TimeSpan.FromMinutes(4);
            _waitedTime = TimeSpan.Zero;
            while (!IsVisible)
            {
                if (_waitedTime > maxDelay || _isDisposing)
                {
                    _isMainWindowVisibile = false;
                    return;
                }
                Thread.Sleep(1000);
                _waitedTime = _waitedTime.Add(TimeSpan.FromSeconds(1));
            }
            _isMainWindowVisibile = true;
        }

        /// <summary>
        /// Folder counterpart of OnFileConflictOccurred. It uses the separate folder "for all"
        /// state, so a file answer never settles a folder conflict and the reverse. A timeout also
        /// fixes Skip for all later folder conflicts.
        /// </summary>
        public void OnDirConflictOccurred(DirConflictResolutionEventArgs e)
        {
            if (_isConflictDlgDisplayed)
            {
                try
                {
                    _dialogWaitEvent.WaitOne();
                    if (_isFolderConflictResolutionForAllEnabled)
                    {
                        e.ActionToPerform = _folderConflictResolutionForAll;
                        return;
                    }

                    FlipTabItemBlink(true);
                    BlinkMainWindow();
                    WaitUntilMainWindowIsVisible();
                    if (!_isMainWindowVisibile)
                    {
                        e.ActionToPerform = _folderConflictResolutionForAll = FolderConflictResolution.Skip;
                        _isFolderConflictResolutionForAllEnabled = true;
                        return;
                    }
                }
                finally
                {
                    FlipTabItemBlink(false);
                    _dialogWaitEvent.Set();
                }
            }
            ResolveDirConflict(e);
        }

        /// <summary>
        /// Same hand-off as ResolveFileConflict. Workers take _mutexEvent and re-enter
        /// OnDirConflictOccurred on the UI thread, where the folder dialog is shown unless a folder
        /// answer for all is already stored.
        /// </summary>
        private void ResolveDirConflict(DirConflictResolutionEventArgs e)
        {
            if (!Dispatcher.CheckAccess())
            {
                _mutexEvent.WaitOne();
                Dispatcher.Invoke(() => OnDirConflictOccurred(e));
                return;
            }

            if (_isFolderConflictResolutionForAllEnabled)
            {
                e.ActionToPerform = _folderConflictResolutionForAll;
            }
            else
            {
                ShowMainWindowIfItIsMinimized();
                NativeMethods.FlashWindow(Application.Current.MainWindow, uint.MaxValue);
                FocusForTransfer();
                var dialog = new ConfirmFolderReplaceDialog(e.SrcFolderDetails, e.DestFolderDetails, _waitedTime);
                dialog.Owner = Application.Current.MainWindow;
                dialog.ShowInTaskbar = false;

                _isConflictDlgDisplayed = true;
                e.ActionToPerform = dialog.ShowDialog();
                _isConflictDlgDisplayed = false;

                // Kept until ResetConflictResolutionForAllIfQueueEmpty finds the queue empty, the
                // same as the file answer.
                if (dialog.DoThisForAllConflicts)
                {
                    _isFolderConflictResolutionForAllEnabled = true;
                    _folderConflictResolutionForAll = e.ActionToPerform;
                }
            }
            _mutexEvent.Set();
        }

        /// <summary>
        /// Only acts while the control is hidden. It focuses the control and then its tab item, so
        /// the dialog's context becomes visible.
        /// </summary>
        private void FocusForTransfer()
        {
            if (!IsVisible)
            {
                Focus();
                var tabItem = GetCurrentTabItemExOfTransferControl();
                if (tabItem != null)
                    tabItem.Focus();
            }
        }

        /// <summary>
        /// The list view is disposed and the busy cursor set on every call. Only the first call
        /// stops the helper synchronously, on this thread, unhooks and disposes it, and clears the
        /// queue. The _isDisposing flag set before that also silences Status notifications and ends
        /// any visibility wait.
        /// </summary>
        public void Dispose()
        {
            TransferQueueLvw.Dispose();
            UiServices.SetBusyState();
            if (_isDisposing)
                return;
            _isDisposing = true;
            StopTransfer();

            UnregisterTransferHelperEvents();

            Volatile.Read(ref TransferRequests).Clear();
            
        }

        /// <summary>
        /// Helper events are unsubscribed before disposal, so a late helper notification cannot
        /// reach this control. Nulling the field afterwards makes repeated calls return early.
        /// </summary>
        private void UnregisterTransferHelperEvents()
        {
            if (TransferHelper == null) return;
            TransferHelper.LogMessageArrived -= TransferHelper_LogMessageArrived;
            TransferHelper.ErrorOccurred -= TransferHelper_ErrorOccurred;
            TransferHelper.BorrowFtpClientRequested -= TransferHelper_BorrowFtpClientRequested;
            TransferHelper.ReturnFtpClientRequested -= TransferHelper_ReturnFtpClientRequested;

            TransferHelper.Dispose();
            TransferHelper = null;
        }

        /// <summary>
        /// The Delete key is ignored during a transfer, matching the disabled Remove button in that
        /// state.
        /// </summary>
        private void TransferQueueLvw_KeyDown(object sender, KeyEventArgs e)
        {
            if (IsTransferInProgress() || e.Key != Key.Delete)
                return;

            RemoveSelectedRequests();
            UpdateTotalItemsCount();
            ResetConflictResolutionForAllIfQueueEmpty();
        }
        
    }  
   
}
