// Stand-in for the automated-transfer engine (connect, scan, transfer one automated profile and
// write its last run to the database), which is not part of this code. It only holds a Status,
// changes it when its methods are called and raises StatusChanged. TurnOffComputerRequested,
// CloseApplicationRequested, ShowFtpServerSettingsPage and UpdateLastConnectedDetailsRequested
// are raised by the engine's run, so the stand-in declares them for its callers only.
using System;
using System.Windows.Controls;
using AfmDatabaseLayer;
using AlneVan.ProfileExplorerControl;
using TransferProfiles;
using TransferProfiles.Schedules;

namespace AlneVan.AutomatedTransfers
{
    public class AutomatedTransferControl : UserControl, IDisposable
    {
        private string _triggeredScheduleGuid;

        public event EventHandler<AutomatedTransferStatusChangedEventArgs> StatusChanged;
        public event EventHandler<ProfileInfoEventArgs> TurnOffComputerRequested;
        public event EventHandler<CloseApplicationInfoEventArgs> CloseApplicationRequested;
        public event EventHandler ShowFtpServerSettingsPage;
        public event EventHandler<ProfileEventArgs> UpdateLastConnectedDetailsRequested;

        public AutomatedTransferControl(IAutomatedTransferProfile profile, IApplicationSettings applicationSettings)
        {
        }

        public Status Status { get; private set; }

        public bool IsStopTransferRequested { get; private set; }

        public bool IsProcessing()
        {
            return Status == Status.Connecting || Status == Status.Connected || Status == Status.Scanning || Status == Status.Transferring;
        }

        public void ResumeTransfer()
        {
            ResumeTransferFor(null);
        }

        public void ResumeTransferFor(string scheduleGuid)
        {
            _triggeredScheduleGuid = scheduleGuid;
            IsStopTransferRequested = false;
            SetStatus(Status.Connecting);
        }

        public bool IsAutomatedTransferTriggeredFor(string scheduleGuid)
        {
            return IsProcessing() && scheduleGuid == _triggeredScheduleGuid;
        }

        public void StopTransferAsync(bool isExecutionLimitExceded)
        {
            IsStopTransferRequested = true;
            SetStatus(isExecutionLimitExceded ? Status.Finished : Status.ManuallyStopped);
        }

        public void UpdateTransferStatusToManuallyStopped()
        {
            SetStatus(Status.ManuallyStopped);
        }

        public void TryUpdateScheduleLastRunStatusEnum(LastRunStatus lastRunStatus)
        {
            // The engine writes the last run of the schedule to the database; the stand-in has none.
        }

        private void SetStatus(Status status)
        {
            Status = status;
            EventHandler<AutomatedTransferStatusChangedEventArgs> handler = StatusChanged;
            if (handler != null) handler(this, new AutomatedTransferStatusChangedEventArgs(status));
        }

        public void Dispose()
        {
        }
    }
}
