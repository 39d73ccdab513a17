/*
 * Collects a new file-transfer schedule in a dialog: a name, timing details from the embedded
 * ScheduleCtrl page, and Windows credentials for task-based schedules. The constructor fills
 * defaults and shows the on-folder option only for PC connections. OK runs Validated, which
 * rewrites the name to a unique one before the timing page and, when required, the current user's
 * password are checked; the window closes only if all pass. Callers then read the result through
 * GetSchedule. Checking the not-logged-on option can raise DeleteActionsToPerformRequested so the
 * owner can drop actions that conflict with it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

using AfmDatabaseLayer;
using DSUtilities;
using DSUtilities.Controls.WPF;
using DSUtilities.CustomMessageBox;
using FtpTransferCore.UiControls.TextBoxes;

using TransferProfiles.Schedules;

using AlneVan.StringResources;
using Scheduler;

namespace AlneVan.ConnectionProfile.Schedule
{
    public partial class AddScheduleWindow : IComponentConnector
    {
        /// <summary>
        /// Created per window, so errors set here are cleared only by this window's handlers and by
        /// ClearAll on OK.
        /// </summary>
        private readonly IErrorProvider _errorProvider;

        /// <summary>
        /// Default name passed in by the caller, restored whenever the name box is left blank and
        /// used as the fallback when a uniquified name grows too long.
        /// </summary>
        private readonly string _scheduleName;
        private readonly IEnumerable<ITransferSchedule> _allSchedules;
        /// <summary>
        /// Whether the schedule still has actions to perform; updated from the owner's reply in
        /// LoginCbx_CheckBoxClick.
        /// </summary>
        private bool _isAnyActionToPerform;
        private readonly string _currentUser = string.Format("{0}\\{1}", Environment.UserDomainName, Environment.UserName);

        protected readonly bool _isconnectionWithPc;

        public event EventHandler<DeleteActionsToPerformEventArgs> DeleteActionsToPerformRequested;

        public AddScheduleWindow(string scheduleName,
                                        IEnumerable<ITransferSchedule> allSchedules,
                                        bool isAnyActionToPerform,
                                        bool isconnectionWithPc = false)
        {
            InitializeComponent();

            _errorProvider = new ErrorProvider();

            // Assignments chain right to left, so the field and the text box both get the caller's
            // name.
            ScheduleNameTbx.Text = _scheduleName = scheduleName;
            _allSchedules = allSchedules;
            _isconnectionWithPc = isconnectionWithPc;
            _isAnyActionToPerform = isAnyActionToPerform;

            if (!_isconnectionWithPc)
            {
                ScheduleCtrl.OnFolderRbtn.Visibility = Visibility.Collapsed;
            }
            else
            {
                ScheduleCtrl.OnFolderRbtn.Visibility = Visibility.Visible;
                _isconnectionWithPc = false;
            }

            SetCurrentUserDetailsAsDefault();
        }

        private void SetCurrentUserDetailsAsDefault()
        {
            UsernameTbx.Text = _currentUser;
            PasswordTbx.ShowPassword = ApplicationSettingsManager.Instance.ApplicationSettings.ShowPassword;

            // Focus and select the name so the user can overwrite the default at once.
            ScheduleNameTbx.Focus();
            ScheduleNameTbx.SelectAll();
        }

        protected void SetValuesOnUi(ITransferSchedule schedule)
        {
            SetScheduleCredentials(schedule);

            ScheduleCtrl.SetValuesOnUi(schedule);

            PerformAutomatedTransferCbx.IsChecked = schedule.IsToPerformAutomatedTransfer;
        }

        private void SetScheduleCredentials(ITransferSchedule transferSchedule)
        {
            // Only Windows task schedules carry credentials; other kinds leave the default
            // credential fields untouched.
            var schedule = transferSchedule as WindowsTaskSchedule;
            if (schedule == null)
            {
                return;
            }

            // Shows the current Windows account, not a name read from the schedule; the saved
            // password and logon flag are restored.
            UsernameTbx.Text = _currentUser;
            PasswordTbx.Password = schedule.Password;
            LoginCbx.IsChecked = schedule.RunEvenIfNotLoggedOn;
        }

        private void PerformAutomatedTransferCbx_CheckBoxClick(object sender, RoutedEventArgs e)
        {
            if (!LoginCbx.IsEnabled)
            {
                _errorProvider.ClearError(PasswordTbx);
            }
        }

        private void HelpCommand_OnExecuted(object sender, RoutedEventArgs e)
        {
            ProductServices.Instance.ShowHelpGuide(ManualPaths.ScheduleFileTransfer);
        }

        private void OkBtn_Click(object sender, RoutedEventArgs e)
        {
            _errorProvider.ClearAll();

            // Validated reports errors through _errorProvider; the dialog stays open so the user
            // can correct them.
            if (!Validated())
            {
                return;
            }

            DialogResult = true;
            Close();
        }

        private bool Validated()
        {
            // This step never fails: it rewrites the name box to a non-empty, unique name, so only
            // the timing page and credentials can block OK.
            ValidateScheduleName();

            if (!ValidateSchedules())
            {
                return false;
            }

            // Credentials are checked only when running while logged off is possible and chosen.
            if (LoginCbx.IsEnabled && LoginCbx.IsChecked)
            {
                return ValidateCredentials();
            }

            return true;
        }

        protected virtual void ValidateScheduleName()
        {
            // Trim first so a name differing only by spaces is compared as the same name.
            ScheduleNameTbx.Text = ScheduleNameTbx.Text.Trim();

            if (IsScheduleNameEmpty())
            {
                ScheduleNameTbx.Text = _scheduleName;
            }

            if (IsScheduleWithSameNameExists(ScheduleNameTbx.Text))
            {
                ScheduleNameTbx.Text = GetScheduleName();
            }
        }

        protected string GetScheduleName()
        {
            // If the unique variant of the typed name is over 221 characters, fall back to the
            // default name, made unique only if that name is taken.
            var modifiedScheduleName = GetUniqueScheduleName(ScheduleNameTbx.Text);
            if (modifiedScheduleName.Length > 221)
            {
                return IsScheduleWithSameNameExists(_scheduleName) ? GetUniqueScheduleName(_scheduleName) : _scheduleName;
            }

            return modifiedScheduleName;
        }

        protected bool IsScheduleWithSameNameExists(string scheduleName)
        {
            return ProfileManager.Instance.IsScheduleWithSameNameExists(scheduleName, _allSchedules);
        }

        private string GetUniqueScheduleName(string scheduleName)
        {
            return ProfileManager.Instance.GetUniqueScheduleName(scheduleName, _allSchedules);
        }

        private bool ValidateSchedules()
        {
            return ScheduleCtrl.Validate();
        }

        private bool ValidateCredentials()
        {
            if (IsCredentialsCorrect())
            {
                return true;
            }

            _errorProvider.SetError(PasswordTbx, Strings.PleaseEnterValidPassword);
            PasswordTbx.Focus();
            PasswordTbx.SelectAll();

            return false;
        }

        private bool IsCredentialsCorrect()
        {
            // Checks the typed password against the current Windows user, matching the user name
            // box, which always shows that user.
            return Scheduler.Schedule.ValidateCurrentWinUserCredentials(PasswordTbx.Password);
        }

        private void LoginCbx_CheckBoxClick(object sender, RoutedEventArgs e)
        {
            // Running while logged off conflicts with pending actions, so the user must agree to
            // remove them or the box is unchecked.
            if (LoginCbx.IsChecked && _isAnyActionToPerform)
            {
                var messageEx = new OkCancelMsgBox(Strings.RemoveActionToPerform, Strings.RunScheduleOnLoggedOff, System.Windows.Forms.MessageBoxIcon.None);

                if (messageEx.ShowDialog() == DSUtilities.CustomMessageBox.CustomDialogResult.OK)
                {
                    var eventArgs = new DeleteActionsToPerformEventArgs();

                    if (DeleteActionsToPerformRequested != null)
                    {
                        // Handlers report back through eventArgs whether any actions remain; with
                        // no subscriber the args keep their initial value.
                        DeleteActionsToPerformRequested(this, eventArgs);
                    }

                    _isAnyActionToPerform = eventArgs.IsAnyActionsToPerform;

                    // If actions could not all be removed, logged-off running cannot be allowed.
                    if (_isAnyActionToPerform)
                    {
                        LoginCbx.IsChecked = false;
                    }
                }
                else
                {
                    LoginCbx.IsChecked = false;
                }
            }

            _errorProvider.ClearError(PasswordTbx);
        }

        private void PasswordTbx_TextChanged(object sender, EventArgs e)
        {
            _errorProvider.ClearError(PasswordTbx);
        }

        public ITransferSchedule GetSchedule()
        {
            // The timing page builds the concrete schedule type; name and automation flag are then
            // copied from this window.
            var schedule = ScheduleCtrl.GetSchedule();

            // Read after OK, this is the name already trimmed and made unique by Validated.
            schedule.Name = ScheduleNameTbx.Text;
            schedule.IsToPerformAutomatedTransfer = PerformAutomatedTransferCbx.IsChecked;

            if (schedule is WindowsTaskSchedule)
            {
                GetScheduleData(schedule);
            }

            return schedule;
        }

        private void GetScheduleData(ITransferSchedule transferSchedule)
        {
            // Called only after the type check in GetSchedule, so the cast cannot fail there.
            var schedule = (WindowsTaskSchedule)transferSchedule;
            schedule.RunEvenIfNotLoggedOn = LoginCbx.IsChecked;
            schedule.UserName = UsernameTbx.Text;
            schedule.Password = PasswordTbx.Password;
        }

        private void ScheduleNameTbx_LostFocus(object sender, RoutedEventArgs e)
        {
            // Restores the default as soon as focus leaves, so a blank name is never left showing.
            if (IsScheduleNameEmpty())
            {
                ScheduleNameTbx.Text = _scheduleName;
            }
        }

        protected bool IsScheduleNameEmpty()
        {
            return string.IsNullOrWhiteSpace(ScheduleNameTbx.Text);
        }

        private void PasswordTbx_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            _errorProvider.ClearError(PasswordTbx);
        }
    }
}
