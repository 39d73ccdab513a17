/*
 * Hosts an AutomatedTransferControl as the content of a tab, passes its events on with this tab as
 * sender, and shows its transfer status in the tab's status band and tooltip. The constructor
 * builds the control, subscribes to its five events, sets the title and colors, then makes the
 * control the tab's Content. Dispose removes those same handlers before disposing the control.
 * Status changes may arrive off the UI thread and are moved onto the Dispatcher. Closing, stopping
 * and resuming are passed to the control, and closing is blocked while a transfer runs unless the
 * user confirms.
 */
using System;
using System.Windows.Media;
using AfmDatabaseLayer;
using AlneVan.AutomatedTransfers;
using AlneVan.ProfileExplorerControl;
using DSUtilities.CustomMessageBox;
using TransferProfiles;
using TransferProfiles.Schedules;

namespace AlneVan.TransferTabControl
{
    public class AutomatedTransferTabItem : TransferTabItem
    {
        /// <summary>
        /// Created once in the constructor and shown as Content, this control holds the transfer
        /// state that the public methods here read or pass on to.
        /// </summary>
        private readonly AutomatedTransferControl _autoTransfer;

        public event EventHandler<ProfileInfoEventArgs> TurnOffComputerRequested; 
        public event EventHandler<CloseApplicationInfoEventArgs> CloseApplicationRequested;
        public event EventHandler<ProfileEventArgs> UpdateLastConnectedDetailsRequested;
        public event EventHandler<AutomatedTransferStatusChangedEventArgs> StatusChanged;

        public AutomatedTransferTabItem(IAutomatedTransferProfile profile, IApplicationSettings applicationSettings)
            : base(profile)
        {
            _autoTransfer = new AutomatedTransferControl(profile, applicationSettings);

            // UnassignEventHandlers removes exactly this set of handlers, so any handler added
            // here must also be removed there.
            AssignEventHadlers();

            SetTitle();
            // Because UpdateTabColor is sealed, this call from the constructor cannot run an
            // override in a derived class.
            UpdateTabColor();

            Associates(profile);
        }

        private void AssignEventHadlers()
        {
            _autoTransfer.StatusChanged += AutoTransferStatusChanged;
            _autoTransfer.TurnOffComputerRequested += ProcessTurnOffComputerRequested;
            _autoTransfer.CloseApplicationRequested += ProcessCloseApplicationRequested;
            _autoTransfer.ShowFtpServerSettingsPage += ProcessShowFtpSettingsPage;
            _autoTransfer.UpdateLastConnectedDetailsRequested += UpdateLastConnectedDetails;
        }

        private void ProcessTurnOffComputerRequested(object sender, ProfileInfoEventArgs e)
        {
            OnTurnOffComputerRequested(e);
        }

        private void ProcessCloseApplicationRequested(object sender, CloseApplicationInfoEventArgs e)
        {
            OnCloseApplicationRequested(e);
        }

        private void ProcessShowFtpSettingsPage(object sender, EventArgs e)
        {
            RaiseShowFtpServerSettingsPageEvent();
        }

        private void UpdateLastConnectedDetails(object sender, ProfileEventArgs e)
        {
            // Raises UpdateLastConnectedDetailsRequested, even though the helper is named
            // OnProfileSettingsChanged.
            OnProfileSettingsChanged(e);
        }

        private void Associates(ITransferProfile profile)
        {
            Content = _autoTransfer;
            ProfileGuid = profile.ProfileGuid;
        }

        protected sealed override void UpdateTabColor()
        {
            // The unselected and hover brushes are fixed ARGB colors, while the selected brush
            // comes from the application resource "SelectedTabColor". The cast fails if that
            // resource is a different brush type.
            UnselectedTabItemBackgroundBrush = new SolidColorBrush(Color.FromArgb(255, 251, 181, 48));
            SelectedTabItemBackgroundBrush = (SolidColorBrush)System.Windows.Application.Current.Resources["SelectedTabColor"];
            MouseHoverBackgroundBrush = new SolidColorBrush(Color.FromArgb(255, 254, 213, 135));
        }

        private void AutoTransferStatusChanged(object sender, AutomatedTransferStatusChangedEventArgs e)
        {
            // On the UI thread the updates run directly, and otherwise the whole block is posted.
            // UpdateStatusBandType and UpdateStatusToolTip post their own work as well, so the
            // band and tooltip change after the StatusChanged handlers have run, even on the UI
            // thread.
            if (Dispatcher.CheckAccess())
            {
                UpdateStatusBandType(e);
                UpdateStatusToolTip(e.Status);

                OnStatusChanged(e);
            }
            else
            {
                Dispatcher.BeginInvoke((Action) (() =>
                    {
                        UpdateStatusBandType(e);
                        UpdateStatusToolTip(e.Status);

                        OnStatusChanged(e);
                    }));
            }
        }

        private void UpdateStatusBandType(AutomatedTransferStatusChangedEventArgs statusChangedEventArgs)
        {
            Dispatcher.BeginInvoke(new Action(() => StatusBandType = GetStatusBandTypeFor(statusChangedEventArgs.Status)));
        }

        private static StatusBandType GetStatusBandTypeFor(Status status)
        {
            // Scanning and Connected both show the Connected band. Any status not listed here,
            // such as ManuallyStopped, falls through to None.
            switch (status)
            {
                case Status.Finished: return StatusBandType.None;
                case Status.Transferring: return StatusBandType.Transferring;
                case Status.Scanning:
                case Status.Connected:
                    {
                        return StatusBandType.Connected;
                    }
                case Status.ConnectionRefused: return StatusBandType.Refused;
                case Status.ConnectionFailed: return StatusBandType.Failed;
                case Status.Connecting: return StatusBandType.Connecting;
            }
            return StatusBandType.None;
        }

        private void UpdateStatusToolTip(Status status)
        {
            Dispatcher.BeginInvoke(new Action(() => ToolTipContent = GetStatusBandTooltipContent(status)));
        }

        private string GetStatusBandTooltipContent(Status status)
        {
            var statusBandType = GetStatusBandTypeFor(status);
            // Builds a two-line tooltip: the TransferType label with the inherited
            // _connectionType, then the message for the band. For example, Scanning maps to the
            // Connected band, so the second line is GetStatusMsg(StatusBandType.Connected).
            return String.Format("{0} {1}{2}{3}", StringResources.Strings.TransferType, _connectionType, Environment.NewLine, GetStatusMsg(statusBandType));
        }

        public override bool IsProcessing()
        {
            return _autoTransfer.IsProcessing();
        }

        public override void Dispose()
        {
            // Detaching the handlers first means the control no longer holds references to this
            // tab or raises events into it once it is disposed.
            if (_autoTransfer != null)
            {
                UnassignEventHandlers();

                _autoTransfer.Dispose();
            }

            base.Dispose();
        }

        private void UnassignEventHandlers()
        {
            _autoTransfer.StatusChanged -= AutoTransferStatusChanged;
            _autoTransfer.TurnOffComputerRequested -= ProcessTurnOffComputerRequested;
            _autoTransfer.CloseApplicationRequested -= ProcessCloseApplicationRequested;
            _autoTransfer.ShowFtpServerSettingsPage -= ProcessShowFtpSettingsPage;
            _autoTransfer.UpdateLastConnectedDetailsRequested -= UpdateLastConnectedDetails;
        }

        public bool IsTransferManuallyStopped()
        {
            // Returns true only for the ManuallyStopped status, which TryCloseTab requests when
            // the user confirms closing a running transfer.
            return _autoTransfer.Status == Status.ManuallyStopped;
        }

        public void ResumeTransfer()
        {
            // Both resume methods focus this tab before passing the call to the control.
            Focus();
            _autoTransfer.ResumeTransfer();
        }

        public void ResumeTransferFor(string scheduleGuid)
        {
            Focus();
            _autoTransfer.ResumeTransferFor(scheduleGuid);
        }

        public override void TryCloseTab()
        {
            // While a transfer is processing, the user is asked to confirm. Yes records
            // CalledOffManually as the schedule's last run status and marks the transfer manually
            // stopped, then closing goes ahead. Any other answer returns and leaves the tab open.
            if (IsProcessing())
            {
                if (ShowTransferInProgressMsgBox() == CustomDialogResult.Yes)
                {
                    TryUpdateScheduleLastRunStatusEnum(LastRunStatus.CalledOffManually);
                    UpdateTransferStatusToManuallyStopped();
                }
                else
                {
                    return;
                }
            }

            RaiseCloseTabRequestedEvent(new System.Windows.RoutedEventArgs());
        }

        private void UpdateTransferStatusToManuallyStopped()
        {
            _autoTransfer.UpdateTransferStatusToManuallyStopped();
        }

        public void TryUpdateScheduleLastRunStatusEnum(LastRunStatus lastRunStatusEnum)
        {
            _autoTransfer.TryUpdateScheduleLastRunStatusEnum(lastRunStatusEnum);
        }

        public bool IsAutomatedTransferTriggeredFor(string scheduleGuid)
        {
            return _autoTransfer.IsAutomatedTransferTriggeredFor(scheduleGuid);
        }

        public void StopTransferAsync(bool isExecutionLimitExceded = false)
        {
            // The execution-limit path skips Focus and the pending-stop check, so it always
            // forwards the stop. The normal path focuses the tab and ignores repeat requests while
            // a stop is already pending.
            if (isExecutionLimitExceded)
            {
                _autoTransfer.StopTransferAsync(isExecutionLimitExceded);
                return;
            }

            Focus();
            if (_autoTransfer.IsStopTransferRequested) return;

            _autoTransfer.StopTransferAsync(false);
        }

        protected virtual void OnTurnOffComputerRequested(ProfileInfoEventArgs e)
        {
            // Copying the event to a local means a subscriber removed between the null check and
            // the call cannot cause a null invocation. The event is raised with this tab as sender
            // rather than the control.
            EventHandler<ProfileInfoEventArgs> handler = TurnOffComputerRequested;
            if (handler != null) handler(this, e);
        }

        protected virtual void OnCloseApplicationRequested(CloseApplicationInfoEventArgs e)
        {
            EventHandler<CloseApplicationInfoEventArgs> handler = CloseApplicationRequested;
            if (handler != null) handler(this, e);
        }

        protected virtual void OnProfileSettingsChanged(ProfileEventArgs e)
        {
            EventHandler<ProfileEventArgs> handler = UpdateLastConnectedDetailsRequested;
            if (handler != null) handler(this, e);
        }

        protected virtual void OnStatusChanged(AutomatedTransferStatusChangedEventArgs e)
        {
            EventHandler<AutomatedTransferStatusChangedEventArgs> handler = StatusChanged;
            if (handler != null) handler(this, e);
        }
    }
}
