using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using AlneVan.ConnectionProfile;
using AlneVan.ConnectionProfile.Schedule;
using AlneVan.StringResources;
using FtpTransferCore.ClientSettings;
using TransferProfiles.Schedules;

namespace AlneVan.ScheduleOverview
{
    /// <summary>
    /// Lists the schedules of a profile and edits that list in place: Add and Edit open the
    /// schedule windows, Delete removes the selected schedule. Its events let the host keep the
    /// tasks of the schedules up to date.
    /// </summary>
    public class ScheduleOverviewDialog : Window
    {
        private readonly IList<ITransferSchedule> _schedules;
        private readonly bool _isConnectionWithPc;
        private bool _isAnyActionToPerform;
        private readonly ListBox _schedulesListBox;

        /// <summary>
        /// Declared for the page, which passes it on; nothing here decides when a reminder is due.
        /// </summary>
        public event EventHandler ShowPurchaseReminderRequested;
        public event EventHandler<DeleteScheduleEventArgs> DeleteScheduleRequested;
        public event EventHandler<EnableDisableScheduleEventArgs> EnableDisableScheduleRequested;
        public event EventHandler<DeleteActionsToPerformEventArgs> DeleteActionsToPerformRequested;

        public ScheduleOverviewDialog(IList<ITransferSchedule> schedules, IClientSettings leftClientSettings,
            IClientSettings rightClientSettings, bool isAnyActionToPerform)
        {
            _schedules = schedules;
            _isConnectionWithPc = leftClientSettings is RemotePcClientSettings || rightClientSettings is RemotePcClientSettings;
            _isAnyActionToPerform = isAnyActionToPerform;
            _schedulesListBox = new ListBox { ItemsSource = schedules, DisplayMemberPath = "Name" };
            Title = Strings.Schedules;
            WpfDialog.SetContent(this, false,
                WpfDialog.ListWithButtons(Strings.Schedules, _schedulesListBox,
                    WpfDialog.Button(Strings.Add, AddButton_Click),
                    WpfDialog.Button(Strings.Edit, EditButton_Click),
                    WpfDialog.Button(Strings.Delete2, DeleteButton_Click),
                    WpfDialog.Button(Strings.Enable, (sender, e) => EnableSelectedSchedule(true)),
                    WpfDialog.Button(Strings.Disable, (sender, e) => EnableSelectedSchedule(false))));
        }

        private ITransferSchedule SelectedSchedule
        {
            get { return _schedulesListBox.SelectedItem as ITransferSchedule; }
        }

        private void AddButton_Click(object sender, RoutedEventArgs e)
        {
            AddScheduleWindow window = new AddScheduleWindow(Strings.NewSchedule, _schedules, _isAnyActionToPerform, _isConnectionWithPc);
            if (ShowScheduleWindow(window))
            {
                _schedules.Add(window.GetSchedule());
                _schedulesListBox.Items.Refresh();
            }
        }

        private void EditButton_Click(object sender, RoutedEventArgs e)
        {
            ITransferSchedule schedule = SelectedSchedule;
            if (schedule == null)
            {
                return;
            }
            EditScheduleWindow window = new EditScheduleWindow(schedule, _schedules, _isAnyActionToPerform, _isConnectionWithPc);
            if (ShowScheduleWindow(window))
            {
                _schedules[_schedules.IndexOf(schedule)] = window.GetSchedule();
                _schedulesListBox.Items.Refresh();
            }
        }

        /// <summary>
        /// Shows a schedule window over this dialog, passing on its request to delete the actions
        /// to perform, and tells whether it closed with OK.
        /// </summary>
        private bool ShowScheduleWindow(AddScheduleWindow window)
        {
            window.Owner = this;
            window.DeleteActionsToPerformRequested += ScheduleWindow_DeleteActionsToPerformRequested;
            return window.ShowDialog() == true;
        }

        private void ScheduleWindow_DeleteActionsToPerformRequested(object sender, DeleteActionsToPerformEventArgs e)
        {
            EventHandler<DeleteActionsToPerformEventArgs> handler = DeleteActionsToPerformRequested;
            if (handler != null) handler(this, e);
            // The answer holds whether any actions remain, for the schedule windows opened later.
            _isAnyActionToPerform = e.IsAnyActionsToPerform;
        }

        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            ITransferSchedule schedule = SelectedSchedule;
            if (schedule == null)
            {
                return;
            }
            _schedules.Remove(schedule);
            _schedulesListBox.Items.Refresh();
            EventHandler<DeleteScheduleEventArgs> handler = DeleteScheduleRequested;
            if (handler != null) handler(this, new DeleteScheduleEventArgs(schedule));
        }

        private void EnableSelectedSchedule(bool isToEnable)
        {
            ITransferSchedule schedule = SelectedSchedule;
            if (schedule != null)
            {
                EventHandler<EnableDisableScheduleEventArgs> handler = EnableDisableScheduleRequested;
                if (handler != null) handler(this, new EnableDisableScheduleEventArgs(schedule, isToEnable));
            }
        }
    }
}
