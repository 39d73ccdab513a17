/*
 * Lets the user set up an automated transfer between a left and a right endpoint, including the
 * direction of transfer, deletion of unmatched files and what happens to source files after
 * transfer. It also covers conflict resolution, renaming, filters, schedules, extra actions and
 * report settings. The direction, delete and action check boxes drive one another through their
 * CheckedChanged handlers, so setting one in code can cascade into the others and re-enter
 * handlers. Side dialogs edit the fields that hold move locations, delete options, filters,
 * schedules and rename rules. The owner must assign LeftClientSettings and RightClientSettings
 * before the page is shown; ValidatePage checks local move locations and GetPageData packs
 * everything into an AutomatedTransferSettingsPageData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using AlneVan.ConnectionProfile.BeforeAfterTransferActions;
using AlneVan.ConnectionProfile.Filters;
using AlneVan.ConnectionProfile.RenameFileRules;
using AlneVan.ConnectionProfile.Schedule;
using AlneVan.StringResources;
using AlneVan.ScheduleOverview;
using DSUtilities;
using DSUtilities.CustomMessageBox;
using DSUtilities.Templates.Wizard;
using FtpTransferCore;
using FtpTransferCore.ClientSettings;
using FtpTransferCore.TransferRequest;
using FtpTransferCore.UiControls;
using TransferProfiles;
using TransferProfiles.BeforeAfterTransferActions;
using TransferProfiles.DeleteOptions;
using TransferProfiles.RenameFile;
using TransferProfiles.Schedules;
using TransferProfiles.TransferFilters;
using AlneVan.ExcludeFileFolderDialog;
using AfmDatabaseLayer;

namespace AlneVan.ConnectionProfile.CreateProfileWizard
{
    public class AutomatedTransferSettingsPage : Page, IPage
    {
        private readonly IPageNavigator pageNavigator;
        /// <summary>
        /// Folder where left source files go when the left action is Move. It is null until a saved
        /// setting, the move dialog or RefreshFileTransferText fills it, and the last replaces an
        /// empty value with the side's working directory.
        /// </summary>
        private string leftMoveLocation;
        private string rightMoveLocation;
        /// <summary>
        /// These fields are edited by side dialogs and handed unchanged to GetPageData.
        /// </summary>
        private ITransferReportSettingsNew transferReportSettings;
        private IFilterCollection filterCollection;
        private IList<ITransferSchedule> schedules;
        private IDeleteOptionSettings leftDeleteOptionSettings;
        private IDeleteOptionSettings rightDeleteOptionSettings;
        private IList<IActionToPerform> actionsToPerform;
        private IList<IRenameFileSettings> renameFileSettings;

        public int PageHeight
        {
            // Reports the height of the scrollable content, not the control's current height.
            get { return AutoScrollMinSize.Height; }
        }

        public override IPageNavigator PageNavigator
        {
            get { return pageNavigator; }
        }

        private bool IsToSaveTransferReport
        {
            // Backed directly by the check box, so the page-data constructor can restore it by
            // plain assignment.
            get { return keepTransferReportCheckBox.Checked; }
            set { keepTransferReportCheckBox.Checked = value; }
        }

        private IFilterCollection FilterCollection
        {
            get { return filterCollection; }
        }

        /// <summary>
        /// Assigned by the owner after construction; both constructors run while these are still
        /// null, which is why several handlers test them before refreshing text.
        /// </summary>
        public IClientSettings LeftClientSettings { get; set; }
        public IClientSettings RightClientSettings { get; set; }

        public event EventHandler<ShowProxySettingsDialogRequestedEventArgs> ShowProxySettingsDialogRequested;
        private void OnShowProxySettingsDialogRequested(ShowProxySettingsDialogRequestedEventArgs e)
        {
            // The delegate is copied to a local before the null test so an unsubscribe between the
            // test and the call cannot cause a null invocation; the other relay methods below
            // follow the same pattern.
            EventHandler<ShowProxySettingsDialogRequestedEventArgs> handler = ShowProxySettingsDialogRequested;
            if (handler != null) handler(this, e);
        }

        public event EventHandler ShowPurchaseReminderRequested;
        private void OnShowPurchaseReminderRequested()
        {
            EventHandler handler = ShowPurchaseReminderRequested;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public event EventHandler<DeleteScheduleEventArgs> DeleteScheduleRequested;
        private void OnDeleteScheduleRequested(DeleteScheduleEventArgs e)
        {
            EventHandler<DeleteScheduleEventArgs> handler = DeleteScheduleRequested;
            if (handler != null) handler(this, e);
        }

        public event EventHandler<EnableDisableScheduleEventArgs> EnableDisableScheduleRequested;
        private void OnEnableDisableScheduleRequested(EnableDisableScheduleEventArgs e)
        {
            EventHandler<EnableDisableScheduleEventArgs> handler = EnableDisableScheduleRequested;
            if (handler != null) handler(this, e);
        }

        public AutomatedTransferSettingsPage(IPageNavigator pageNavigator)
        {
            filterCollection = new FilterCollection();
            InitializeComponent();
            this.pageNavigator = pageNavigator;
            // A fresh page starts with new report and delete-option settings; the other
            // constructor reuses saved ones where present.
            transferReportSettings = new TransferReportSettingsNew();
            leftDeleteOptionSettings = new DeleteOptionSettings();
            rightDeleteOptionSettings = new DeleteOptionSettings();
            Initialize();
        }

        private void Initialize()
        {
            // Runs while both client settings are still null, so GetDefaultMoveLocation reaches
            // its last return and both locations stay null until RefreshFileTransferText fills
            // them when the page is shown.
            InitializeMoveLocation();
            fileConflictResolutionComboBox.Remove(FileConflictResolution.ResumeTransferIfFileHasBeenModified);
            fileConflictResolutionComboBox.SelectedConflictResolution = FileConflictResolution.ResumeTransfer;
            // Checking this fires leftToRightSyncCheckBox_CheckedChanged, which enables the left
            // action controls and clears delete-from-left, giving a one-way left-to-right default.
            leftToRightSyncCheckBox.Checked = true;
            schedules = new List<ITransferSchedule>();
            actionsToPerform = new List<IActionToPerform>();
            renameFileSettings = new List<IRenameFileSettings>();
        }

        private void InitializeMoveLocation()
        {
            leftMoveLocation = GetDefaultMoveLocation(LeftClientSettings);
            rightMoveLocation = GetDefaultMoveLocation(RightClientSettings);
        }

        public AutomatedTransferSettingsPage(IPageNavigator pageNavigator, AutomatedTransferSettingsPageData pageData)
        {
            filterCollection = new FilterCollection();
            InitializeComponent();
            this.pageNavigator = pageNavigator;
            // Each saved setting that is null is replaced by a new default object, so the dialogs
            // opened later never receive null.
            transferReportSettings = pageData.TransferReportSettings ?? new TransferReportSettingsNew();
            leftDeleteOptionSettings = pageData.LeftDeleteOptionSettings ?? new DeleteOptionSettings();
            rightDeleteOptionSettings = pageData.RightDeleteOptionSettings ?? new DeleteOptionSettings();
            renameFileSettings = pageData.RenameFileSettings ?? new List<IRenameFileSettings>();

            InitializeMoveLocation();
            // Check boxes are restored before the conflict resolution because a saved Synchronize
            // rule prunes the conflict combo and falls back to OverwriteIfNewer; applying the
            // saved value afterwards keeps it whenever it is still listed.
            SetDefaultState(pageData.AutomatedTransferSettings);
            SetFileConflictResolution(pageData.FileConflictResolution);
            // Unlike the settings above, these three are taken from pageData without a fallback
            // object.
            schedules = pageData.Schedules;
            filterCollection = pageData.FilterCollection;
            actionsToPerform = pageData.ActionsToPerform;
            IsToSaveTransferReport = pageData.IsToSaveTransferReport;
        }

        /// <summary>
        /// Replays a saved rule through the check boxes themselves, so their CheckedChanged
        /// handlers run and derive the dependent enabled and checked states rather than this method
        /// setting them.
        /// </summary>
        private void SetDefaultState(IAutomatedTransferSettings settings)
        {
            switch (settings.TransferRule)
            {
                case TransferRule.LeftToRight:
                    leftToRightSyncCheckBox.Checked = true;
                    SetLeftAction(settings);
                    break;
                case TransferRule.RightToLeft:
                    rightToLeftSyncCheckBox.Checked = true;
                    SetRightAction(settings);
                    break;
                // Actions are set before each direction is checked because checking right-to-left
                // while left-to-right is on and neither action is checked turns on Synchronize.
                // For example, a saved Bidirectional rule with a Move action from the left stays
                // Bidirectional, while one with no action on either side comes back as
                // Synchronize.
                case TransferRule.Bidirectional:
                    SetLeftAction(settings);
                    leftToRightSyncCheckBox.Checked = true;
                    SetRightAction(settings);
                    rightToLeftSyncCheckBox.Checked = true;
                    break;
                case TransferRule.Synchronize:
                    synchronizeCheckBox.Checked = true;
                    break;
            }
            // Applied after the direction, because checking a delete box runs its handler, which
            // unchecks the other delete box and the transfer direction on its own side.
            deleteFilesFromLeftCheckBox.Checked = settings.IsToDeleteUniqueFilesFromLeft;
            deleteFilesFromRightCheckBox.Checked = settings.IsToDeleteUniqueFilesFromRight;
            cbRenameFileAfterTransfer.Checked = settings.IsToRenameFileAfterTransfer;
        }

        /// <summary>
        /// NoAction leaves the action box unchecked. Otherwise checking the box clears and disables
        /// both delete boxes through leftActionCheckBox_CheckedChanged, and a saved location is
        /// taken only for Move.
        /// </summary>
        private void SetLeftAction(IAutomatedTransferSettings settings)
        {
            if (settings.ActionAfterTransferFromLeft == ActionAfterTransfer.NoAction)
            {
                return;
            }

            leftActionCheckBox.Checked = true;
            // Selecting an item fires the combo's SelectedIndexChanged handler; its text refresh
            // is skipped here because LeftClientSettings is still null during construction.
            leftActionAfterTransferComboBox.SelectedItem = settings.ActionAfterTransferFromLeft;
            if (settings.ActionAfterTransferFromLeft == ActionAfterTransfer.Move)
            {
                leftMoveLocation = settings.LeftMoveLocation;
            }
        }

        private void SetRightAction(IAutomatedTransferSettings settings)
        {
            if (settings.ActionAfterTransferFromRight == ActionAfterTransfer.NoAction)
            {
                return;
            }

            rightActionCheckBox.Checked = true;
            rightActionAfterTransferComboBox.SelectedItem = settings.ActionAfterTransferFromRight;
            if (settings.ActionAfterTransferFromRight == ActionAfterTransfer.Move)
            {
                rightMoveLocation = settings.RightMoveLocation;
            }
        }

        private void SetFileConflictResolution(FileConflictResolution conflictResolution)
        {
            fileConflictResolutionComboBox.SelectedConflictResolution = conflictResolution;
        }

        /// <summary>
        /// Runs on every showing, so the labels follow whatever client settings the owner set since
        /// the last visit.
        /// </summary>
        protected override void OnPageShown()
        {
            ClearError();

            RefreshFileTransferText();
        }

        private void ClearError()
        {
            // DataSource doubles as the record of which control holds the current error (see
            // SetError and IsErrorShownFor), so it is reset together with the icons.
            errorProvider.DataSource = null;
            errorProvider.Clear();
        }

        private void RefreshFileTransferText()
        {
            // Both client settings must be set by now, since each is passed to
            // GetSelectedClientSettingsName without a null check.
            string leftName = GetSelectedClientSettingsName(LeftClientSettings);
            string rightName = GetSelectedClientSettingsName(RightClientSettings);
            // Fills a location still empty from construction with the endpoint's working
            // directory, now that the client settings are known.
            if (string.IsNullOrEmpty(leftMoveLocation))
            {
                leftMoveLocation = GetDefaultMoveLocation(LeftClientSettings);
            }
            if (string.IsNullOrEmpty(rightMoveLocation))
            {
                rightMoveLocation = GetDefaultMoveLocation(RightClientSettings);
            }
            leftToRightSyncCheckBox.Text = string.Format("{0} {1} {2} {3} {4}", Strings.Transfer2, Strings.FilesFrom, leftName, Strings.To1, rightName);
            rightToLeftSyncCheckBox.Text = string.Format("{0} {1} {2} {3} {4}", Strings.Transfer3, Strings.FilesFrom, rightName, Strings.To1, leftName);
            RefreshLeftTransferAndDeleteText();
            RefreshRightTransferAndDeleteText();
            synchronizeCheckBox.Text = string.Format("{0} {1} {2} {3}", Strings.Synchronize2, leftName, Strings.And, rightName);
            deleteFilesFromLeftCheckBox.Text = string.Format("{0} {1} {2} {3}", Strings.DeleteFilesFrom, leftName, Strings.IfNotPresentIn, rightName);
            deleteFilesFromRightCheckBox.Text = string.Format("{0} {1} {2} {3} {4}", Strings.Delete2, Strings.FilesFrom, rightName, Strings.IfNotPresentIn, leftName);
            RefreshRenameFileCheckBoxText();
        }

        /// <summary>
        /// Matches the settings type in the order local, mobile, remote PC, then any
        /// IFtpClientSettings, and returns its working directory. Anything else, including null,
        /// returns the current leftMoveLocation unchanged; that is null on a fresh page, and for
        /// the right side it hands over the left location.
        /// </summary>
        private string GetDefaultMoveLocation(IClientSettings c)
        {
            var local = c as LocalClientSettings;
            if (local != null) return local.CurrentWorkingDirectory;
            var mobile = c as MobileClientSettings;
            if (mobile != null) return mobile.CurrentWorkingDirectory;
            var remote = c as RemotePcClientSettings;
            if (remote != null) return remote.CurrentWorkingDirectory;
            IFtpClientSettings ftp = c as IFtpClientSettings;
            if (ftp != null) return ftp.CurrentWorkingDirectory;
            return leftMoveLocation;
        }

        /// <summary>
        /// A null or unrecognised settings object falls through to GetFtpString and throws a
        /// NullReferenceException on FtpConnectionSettings. Callers must check both client settings
        /// first.
        /// </summary>
        private static string GetSelectedClientSettingsName(IClientSettings c)
        {
            var local = c as LocalClientSettings;
            if (local != null) return GetLocalString(local);
            var mobile = c as MobileClientSettings;
            if (mobile != null) return GetMobileString(mobile);
            var remote = c as RemotePcClientSettings;
            if (remote != null) return GetPcString(remote);
            return GetFtpString(c as IFtpClientSettings);
        }

        private static string GetLocalString(IClientSettings c)
        {
            // TheFolderFrom and ClientDeviceFrom are format templates. The local form fills a
            // device description and a folder, and the other three fill a device description, the
            // client name and a folder.
            return String.Format(Strings.TheFolderFrom, Strings.ThisPCIncludingAllLogicalDrives, c.CurrentWorkingDirectory);
        }

        private static string GetMobileString(IClientSettings c)
        {
            return string.Format(Strings.ClientDeviceFrom, Strings.Device, c.ClientName, c.CurrentWorkingDirectory);
        }

        private static string GetPcString(IClientSettings c)
        {
            return string.Format(Strings.ClientDeviceFrom, Strings.Remote + Strings.Space + Strings.ThisPCIncludingAllLogicalDrives, c.ClientName, c.CurrentWorkingDirectory);
        }

        private static string GetFtpString(IFtpClientSettings c)
        {
            // The label is the protocol enum member's name in upper case, so renaming an enum
            // member changes the text the user sees.
            string protocol = c.FtpConnectionSettings.Protocol.ToString().ToUpper();
            return string.Format(Strings.ClientDeviceFrom, protocol, c.ClientName, c.CurrentWorkingDirectory);
        }

        private void RefreshLeftTransferAndDeleteText()
        {
            leftFilesFromLabel.Text = string.Format("{0} {1}", Strings.FilesFrom, GetSelectedClientSettingsName(LeftClientSettings));
            // The move-to line shows only while the combo's Move entry is selected and is blanked
            // for other actions.
            leftMoveToLabel.Text = IsMoveSelected(leftActionAfterTransferComboBox)
                ? string.Format("{0} {1}", Strings.To, GetMoveLocationDescription(LeftClientSettings, leftMoveLocation))
                : string.Empty;
        }

        private static bool IsMoveSelected(ListControl comboBox)
        {
            // Compares by position and treats index 1 as the Move entry, so it depends on the item
            // order of ActionAfterTransferComboBox. Validation and GetPageData compare
            // SelectedItem with ActionAfterTransfer.Move instead.
            return comboBox.SelectedIndex == 1;
        }

        /// <summary>
        /// Follows the same type order as GetSelectedClientSettingsName but shows the move location
        /// in place of the working directory. An unrecognized or null settings object yields an
        /// empty string here instead of reaching the FTP branch.
        /// </summary>
        private string GetMoveLocationDescription(IClientSettings c, string moveLocation)
        {
            var local = c as LocalClientSettings;
            if (local != null)
            {
                return string.Format(Strings.TheFolderFrom, Strings.ThisPCIncludingAllLogicalDrives, moveLocation);
            }
            var mobile = c as MobileClientSettings;
            if (mobile != null)
            {
                return string.Format(Strings.ClientDeviceFrom, Strings.Device, mobile.ClientName, moveLocation);
            }
            var remote = c as RemotePcClientSettings;
            if (remote != null)
            {
                return string.Format(Strings.ClientDeviceFrom, Strings.Remote + Strings.Space + Strings.ThisPCIncludingAllLogicalDrives, remote.ClientName, moveLocation);
            }
            IFtpClientSettings ftp = c as IFtpClientSettings;
            if (ftp != null)
            {
                string protocol = ftp.FtpConnectionSettings.Protocol.ToString().ToUpper();
                return string.Format(Strings.ClientDeviceFrom, protocol, ftp.ClientName, moveLocation);
            }
            return string.Empty;
        }

        private void RefreshRightTransferAndDeleteText()
        {
            rightFilesFromLabel.Text = string.Format("{0} {1}", Strings.FilesFrom, GetSelectedClientSettingsName(RightClientSettings));
            rightMoveToLabel.Text = IsMoveSelected(rightActionAfterTransferComboBox)
                ? string.Format("{0} {1}", Strings.To, GetMoveLocationDescription(RightClientSettings, rightMoveLocation))
                : string.Empty;
        }

        private void RefreshRenameFileCheckBoxText()
        {
            // Renaming is offered only when exactly one direction is checked. With both or neither
            // checked, the box is disabled and unchecked, and unchecking it also disables
            // btnRenameFile through its handler.
            if ((leftToRightSyncCheckBox.Checked && rightToLeftSyncCheckBox.Checked)
                || (!leftToRightSyncCheckBox.Checked && !rightToLeftSyncCheckBox.Checked))
            {
                cbRenameFileAfterTransfer.Enabled = false;
                cbRenameFileAfterTransfer.Checked = false;
                btnRenameFile.Enabled = false;
                return;
            }

            if (!cbRenameFileAfterTransfer.Checked)
            {
                // Enabling the box does not fire its handler, so the rules button is kept disabled
                // here while the box is unchecked.
                btnRenameFile.Enabled = false;
            }
            cbRenameFileAfterTransfer.Enabled = true;
            // Names the receiving side. Left-to-right names the right endpoint, and right-to-left
            // names the left one.
            cbRenameFileAfterTransfer.Text = string.Format("{0} {1}", Strings.RenameFilesAfterTransferOn,
                leftToRightSyncCheckBox.Checked ? GetSelectedClientSettingsName(RightClientSettings) : GetSelectedClientSettingsName(LeftClientSettings));
        }

        private void leftToRightSyncCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (leftToRightSyncCheckBox.Checked)
            {
                // Turning on the second direction with no action on either side merges the pair
                // into Synchronize, and that handler sets up the rest.
                if (rightToLeftSyncCheckBox.Checked && !rightActionCheckBox.Checked && !leftActionCheckBox.Checked)
                {
                    synchronizeCheckBox.Checked = true;
                    return;
                }
                if (LeftClientSettings != null && RightClientSettings != null)
                {
                    RefreshRenameFileCheckBoxText();
                }
                leftActionCheckBox.Enabled = leftFilesFromLabel.Enabled = leftMoveToLabel.Enabled = true;
                deleteFilesFromLeftCheckBox.Checked = false;
                return;
            }
            // With no other direction and no delete box on, the box re-checks itself, re-entering
            // this handler with Checked true, so at least one of these four options always stays
            // selected.
            if (!rightToLeftSyncCheckBox.Checked && !deleteFilesFromLeftCheckBox.Checked && !deleteFilesFromRightCheckBox.Checked)
            {
                leftToRightSyncCheckBox.Checked = true;
                return;
            }
            if (rightToLeftSyncCheckBox.Checked)
            {
                rightActionCheckBox.Enabled = rightFilesFromLabel.Enabled = rightMoveToLabel.Enabled = true;
            }
            if (LeftClientSettings != null && RightClientSettings != null)
            {
                RefreshRenameFileCheckBoxText();
            }
            // Chained assignment runs right to left: the left action is unchecked first, then
            // Synchronize. If Synchronize was on, its handler unchecks right-to-left, which
            // re-checks itself because nothing else is on, leaving a right-to-left-only profile.
            // The next line disables the left controls again after the Synchronize handler had
            // enabled them.
            synchronizeCheckBox.Checked = leftActionCheckBox.Checked = false;
            leftActionCheckBox.Enabled = leftFilesFromLabel.Enabled = leftMoveToLabel.Enabled = false;
        }

        protected override void OnLeave(EventArgs e)
        {
            // Drops any validation icon when focus leaves the page, so a later visit starts
            // without stale errors.
            ClearError();
        }

        /// <summary>
        /// An after-transfer action excludes the delete-unique options, so both delete boxes are
        /// cleared and disabled while it is on. When it is cleared and both directions are still on
        /// with no right action, the state falls back to Synchronize. Otherwise the delete boxes
        /// come back only when neither side has an action.
        /// </summary>
        private void leftActionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Only an error attached to btnDelLeft is dismissed here; an error on btnDelRight
            // stays.
            if (IsErrorShownFor(btnDelLeft))
            {
                ClearError();
            }
            if (leftActionCheckBox.Checked)
            {
                deleteFilesFromLeftCheckBox.Checked = deleteFilesFromLeftCheckBox.Enabled = false;
                deleteFilesFromRightCheckBox.Checked = deleteFilesFromRightCheckBox.Enabled = false;
                leftActionAfterTransferComboBox.Enabled = true;
                // The button caption follows the combo: Location1 for Move and Configure
                // otherwise, matching the dialog that btnDelLeft_Click opens.
                btnDelLeft.Text = IsMoveSelected(leftActionAfterTransferComboBox) ? Strings.Location1 : Strings.Configure;
                btnDelLeft.Visible = true;
                return;
            }
            leftActionAfterTransferComboBox.Enabled = btnDelLeft.Visible = false;
            if (rightToLeftSyncCheckBox.Checked && leftToRightSyncCheckBox.Checked && !rightActionCheckBox.Checked)
            {
                synchronizeCheckBox.Checked = true;
                return;
            }
            if (!rightActionCheckBox.Checked)
            {
                deleteFilesFromRightCheckBox.Enabled = deleteFilesFromLeftCheckBox.Enabled = true;
            }
        }

        private bool IsErrorShownFor(object control)
        {
            // Reads the marker written by SetError and returns false after ClearError or when no
            // error has been set.
            if (errorProvider.DataSource != null)
            {
                return errorProvider.DataSource.Equals(control);
            }
            return false;
        }

        private void leftActionAfterTransferComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsErrorShownFor(btnDelLeft))
            {
                ClearError();
            }
            // LeftClientSettings is null when a saved action is restored during construction; the
            // labels are then built later by OnPageShown.
            if (LeftClientSettings != null)
            {
                RefreshLeftTransferAndDeleteText();
            }
            btnDelLeft.Text = IsMoveSelected(leftActionAfterTransferComboBox) ? Strings.Location1 : Strings.Configure;
            btnDelLeft.Visible = true;
        }

        /// <summary>
        /// Mirror of leftToRightSyncCheckBox_CheckedChanged with the sides swapped. This includes
        /// merging into Synchronize, the self re-check that keeps one of the four options on, and
        /// clearing delete-from-right when checked.
        /// </summary>
        private void rightToLeftSyncCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (rightToLeftSyncCheckBox.Checked)
            {
                if (leftToRightSyncCheckBox.Checked && !leftActionCheckBox.Checked && !rightActionCheckBox.Checked)
                {
                    synchronizeCheckBox.Checked = true;
                    return;
                }
                if (LeftClientSettings != null && RightClientSettings != null)
                {
                    RefreshRenameFileCheckBoxText();
                }
                rightActionCheckBox.Enabled = rightFilesFromLabel.Enabled = rightMoveToLabel.Enabled = true;
                deleteFilesFromRightCheckBox.Checked = false;
                return;
            }
            if (!leftToRightSyncCheckBox.Checked && !deleteFilesFromLeftCheckBox.Checked && !deleteFilesFromRightCheckBox.Checked)
            {
                rightToLeftSyncCheckBox.Checked = true;
                return;
            }
            if (leftToRightSyncCheckBox.Checked)
            {
                leftActionCheckBox.Enabled = leftFilesFromLabel.Enabled = leftMoveToLabel.Enabled = true;
            }
            if (LeftClientSettings != null && RightClientSettings != null)
            {
                RefreshRenameFileCheckBoxText();
            }
            // Chained assignment runs right to left: the labels and action box are disabled, then
            // the right action is unchecked (its handler runs), and Synchronize is cleared last.
            synchronizeCheckBox.Checked = rightActionCheckBox.Checked = rightActionCheckBox.Enabled =
                rightFilesFromLabel.Enabled = rightMoveToLabel.Enabled = false;
        }

        /// <summary>
        /// Mirror of leftActionCheckBox_CheckedChanged for the right side, with the same rules for
        /// the delete boxes and the fallback to Synchronize.
        /// </summary>
        private void rightActionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (IsErrorShownFor(btnDelRight))
            {
                ClearError();
            }
            if (rightActionCheckBox.Checked)
            {
                deleteFilesFromRightCheckBox.Enabled = deleteFilesFromRightCheckBox.Checked = false;
                deleteFilesFromLeftCheckBox.Enabled = deleteFilesFromLeftCheckBox.Checked = false;
                rightActionAfterTransferComboBox.Enabled = true;
                btnDelRight.Text = IsMoveSelected(rightActionAfterTransferComboBox) ? Strings.Location1 : Strings.Configure;
                btnDelRight.Visible = true;
                return;
            }
            rightActionAfterTransferComboBox.Enabled = btnDelRight.Visible = false;
            if (leftToRightSyncCheckBox.Checked && rightToLeftSyncCheckBox.Checked && !leftActionCheckBox.Checked)
            {
                synchronizeCheckBox.Checked = true;
                return;
            }
            if (!leftActionCheckBox.Checked)
            {
                deleteFilesFromRightCheckBox.Enabled = deleteFilesFromLeftCheckBox.Enabled = true;
            }
        }

        private void rightActionAfterTransferComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsErrorShownFor(btnDelRight))
            {
                ClearError();
            }
            // RightClientSettings is null when a saved action is restored during construction, so
            // the text refresh waits for OnPageShown.
            if (RightClientSettings != null)
            {
                RefreshRightTransferAndDeleteText();
            }
            btnDelRight.Text = IsMoveSelected(rightActionAfterTransferComboBox) ? Strings.Location1 : Strings.Configure;
            btnDelRight.Visible = true;
        }

        /// <summary>
        /// Opens the move-location dialog or the delete-options dialog, depending on the left
        /// combo.
        /// </summary>
        private void btnDelLeft_Click(object sender, EventArgs e)
        {
            if (IsMoveSelected(leftActionAfterTransferComboBox))
            {
                ShowLeftMoveLocationDialog();
                return;
            }

            ShowLeftDeleteOptionsDialog();
        }

        /// <summary>
        /// Opens the picker seeded with the current location. On OK both left labels are rebuilt
        /// directly; on cancel the location and labels are left as they were.
        /// </summary>
        private void ShowLeftMoveLocationDialog()
        {
            if (IsErrorShownFor(btnDelLeft))
            {
                ClearError();
            }

            using (ConfigureMoveLocationDialog form = new ConfigureMoveLocationDialog(LeftClientSettings, leftMoveLocation))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    leftMoveLocation = form.MoveLocation;
                    leftFilesFromLabel.Text = string.Format("{0} {1}", Strings.FilesFrom, GetSelectedClientSettingsName(LeftClientSettings));
                    leftMoveToLabel.Text = string.Format("{0} {1}", Strings.To, GetMoveLocationDescription(LeftClientSettings, leftMoveLocation));
                }
            }
        }

        private void ShowLeftDeleteOptionsDialog()
        {
            ConfigureDeleteOptionsDialog dialog = new ConfigureDeleteOptionsDialog(leftDeleteOptionSettings);
            UiServices.SetParent(dialog, ParentForm);
            dialog.ShowDialog();
            // DialogResult is a nullable bool here, so a dialog closed without a result counts as
            // cancel and the previous delete options are kept.
            if (dialog.DialogResult ?? false)
            {
                leftDeleteOptionSettings = dialog.GetDeleteOptionSettings();
            }
        }

        private void btnDelRight_Click(object sender, EventArgs e)
        {
            if (IsMoveSelected(rightActionAfterTransferComboBox))
            {
                ShowRightMoveLocationDialog();
                return;
            }

            ShowRightDeleteOptionsDialog();
        }

        /// <summary>
        /// Right-side twin of ShowLeftMoveLocationDialog, with any error on btnDelRight cleared
        /// first.
        /// </summary>
        private void ShowRightMoveLocationDialog()
        {
            if (IsErrorShownFor(btnDelRight))
            {
                ClearError();
            }

            using (ConfigureMoveLocationDialog form = new ConfigureMoveLocationDialog(RightClientSettings, rightMoveLocation))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    rightMoveLocation = form.MoveLocation;
                    rightFilesFromLabel.Text = string.Format("{0} {1}", Strings.FilesFrom, GetSelectedClientSettingsName(RightClientSettings));
                    rightMoveToLabel.Text = string.Format("{0} {1}", Strings.To, GetMoveLocationDescription(RightClientSettings, rightMoveLocation));
                }
            }
        }

        private void ShowRightDeleteOptionsDialog()
        {
            ConfigureDeleteOptionsDialog dialog = new ConfigureDeleteOptionsDialog(rightDeleteOptionSettings);
            UiServices.SetParent(dialog, ParentForm);
            dialog.ShowDialog();
            // As on the left, a null result counts as cancel.
            if (dialog.DialogResult ?? false)
            {
                rightDeleteOptionSettings = dialog.GetDeleteOptionSettings();
            }
        }

        /// <summary>
        /// Runs both when the user toggles Synchronize and when other handlers set or clear it.
        /// </summary>
        private void synchronizeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (synchronizeCheckBox.Checked)
            {
                // Synchronize forces both directions on and then locks every action, delete and
                // rename control off. The unchecks below run their own handlers, which can
                // re-enable controls, so the disabling is repeated through these assignments.
                leftToRightSyncCheckBox.Checked = rightToLeftSyncCheckBox.Checked = true;
                leftActionCheckBox.Enabled = leftFilesFromLabel.Enabled = leftMoveToLabel.Enabled =
                    rightActionCheckBox.Enabled = rightFilesFromLabel.Enabled = rightMoveToLabel.Enabled =
                    deleteFilesFromRightCheckBox.Enabled = deleteFilesFromLeftCheckBox.Enabled =
                    cbRenameFileAfterTransfer.Enabled = false;
                deleteFilesFromRightCheckBox.Checked = deleteFilesFromLeftCheckBox.Checked =
                    rightActionCheckBox.Checked = leftActionCheckBox.Checked =
                    cbRenameFileAfterTransfer.Checked = false;
                // Narrows the conflict choices to those this handler allows under Synchronize.
                RestrictFileConflictResolutionForSynchronize();
                return;
            }
            // Unchecking right-to-left runs its handler, which disables the right action side; the
            // left side, delete boxes and rename box are then re-enabled, which normally leaves a
            // left-to-right-only profile.
            rightToLeftSyncCheckBox.Checked = false;
            leftActionCheckBox.Enabled = leftFilesFromLabel.Enabled = leftMoveToLabel.Enabled =
                deleteFilesFromRightCheckBox.Enabled = deleteFilesFromLeftCheckBox.Enabled =
                cbRenameFileAfterTransfer.Enabled = true;
            ResetFileConflictResolution();
        }

        /// <summary>
        /// Synchronize offers none of Rename, ResumeTransfer and SkipFile. The previous choice is
        /// kept if it is still listed, and otherwise OverwriteIfNewer is selected; for example, the
        /// default ResumeTransfer becomes OverwriteIfNewer.
        /// </summary>
        private void RestrictFileConflictResolutionForSynchronize()
        {
            FileConflictResolution selected = fileConflictResolutionComboBox.SelectedConflictResolution;
            fileConflictResolutionComboBox.Remove(FileConflictResolution.Rename);
            fileConflictResolutionComboBox.Remove(FileConflictResolution.ResumeTransfer);
            fileConflictResolutionComboBox.Remove(FileConflictResolution.SkipFile);
            fileConflictResolutionComboBox.SelectedConflictResolution = fileConflictResolutionComboBox.Contains(selected)
                ? selected
                : FileConflictResolution.OverwriteIfNewer;
        }

        private void ResetFileConflictResolution()
        {
            // Reset repopulates the combo, so the current selection is captured first and
            // reapplied afterwards.
            FileConflictResolution selected = fileConflictResolutionComboBox.SelectedConflictResolution;
            fileConflictResolutionComboBox.Reset();
            fileConflictResolutionComboBox.SelectedConflictResolution = selected;
        }

        /// <summary>
        /// Delete-from-right excludes delete-from-left and right-to-left transfer, so checking it
        /// clears both. Unchecking it when no direction and no other delete box is on re-checks it,
        /// keeping one of the four options selected.
        /// </summary>
        private void deleteFilesFromRightCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (deleteFilesFromRightCheckBox.Checked)
            {
                deleteFilesFromLeftCheckBox.Checked = rightToLeftSyncCheckBox.Checked = false;
                return;
            }
            if (!rightToLeftSyncCheckBox.Checked && !deleteFilesFromLeftCheckBox.Checked && !leftToRightSyncCheckBox.Checked)
            {
                deleteFilesFromRightCheckBox.Checked = true;
            }
        }

        /// <summary>
        /// Mirror of the handler above: delete-from-left excludes delete-from-right and
        /// left-to-right transfer.
        /// </summary>
        private void deleteFilesFromLeftCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (deleteFilesFromLeftCheckBox.Checked)
            {
                deleteFilesFromRightCheckBox.Checked = leftToRightSyncCheckBox.Checked = false;
                return;
            }
            if (!leftToRightSyncCheckBox.Checked && !deleteFilesFromRightCheckBox.Checked && !rightToLeftSyncCheckBox.Checked)
            {
                deleteFilesFromLeftCheckBox.Checked = true;
            }
        }

        private void btnShowSchedule_Click(object sender, EventArgs e)
        {
            ShowScheduleOverviewDialog();
        }

        public void ShowScheduleOverviewDialog()
        {
            // The dialog gets the live schedules list, both client settings and whether any
            // actions exist.
            ScheduleOverviewDialog dialog = new ScheduleOverviewDialog(schedules, LeftClientSettings, RightClientSettings,
                actionsToPerform.Any());
            // Handlers are attached only around the modal ShowDialog call and removed afterwards,
            // so the page relays the dialog's requests through its own events only while the
            // dialog is open.
            SubscribeToScheduleOverviewDialogEvents(dialog);

            dialog.ShowDialog();

            UnsubscribeFromScheduleOverviewDialogEvents(dialog);
        }

        private void SubscribeToScheduleOverviewDialogEvents(ScheduleOverviewDialog dialog)
        {
            dialog.ShowPurchaseReminderRequested += PurchaseReminderForm_ShowPurchaseReminderRequested;
            dialog.DeleteScheduleRequested += dialog_DeleteScheduleRequested;
            dialog.EnableDisableScheduleRequested += dialog_EnableDisableScheduleRequested;
            dialog.DeleteActionsToPerformRequested += dialog_DeleteActionsToPerformRequested;
        }
        
        private void PurchaseReminderForm_ShowPurchaseReminderRequested(object sender, EventArgs e)
        {
            this.OnShowPurchaseReminderRequested();
        }

        private void dialog_DeleteScheduleRequested(object sender, DeleteScheduleEventArgs e)
        {
            this.OnDeleteScheduleRequested(e);
        }

        private void dialog_EnableDisableScheduleRequested(object sender, EnableDisableScheduleEventArgs e)
        {
            this.OnEnableDisableScheduleRequested(e);
        }

        private void dialog_DeleteActionsToPerformRequested(object sender, DeleteActionsToPerformEventArgs e)
        {
            // Opens the actions editor on the same actionsToPerform list, then reports through the
            // event args whether any actions remain after editing.
            using (ConfigureActionsForm form = new ConfigureActionsForm(actionsToPerform))
            {
                form.ShowDialog();
            }

            e.IsAnyActionsToPerform = actionsToPerform.Any();
        }

        private void UnsubscribeFromScheduleOverviewDialogEvents(ScheduleOverviewDialog dialog)
        {
            dialog.ShowPurchaseReminderRequested -= PurchaseReminderForm_ShowPurchaseReminderRequested;
            dialog.DeleteScheduleRequested -= dialog_DeleteScheduleRequested;
            dialog.EnableDisableScheduleRequested -= dialog_EnableDisableScheduleRequested;
            dialog.DeleteActionsToPerformRequested -= dialog_DeleteActionsToPerformRequested;
        }

        private void btnShowTransferReportSetting_Click(object sender, EventArgs e)
        {
            // Settings are replaced only on OK; the using block disposes the form either way.
            using (TransferReportSettingFormNew form = new TransferReportSettingFormNew(transferReportSettings))
            {
                form.ShowDialog();
                if (form.DialogResult == DialogResult.OK)
                {
                    transferReportSettings = form.GetTransferReportSettings();
                }
            }
        }

        private void btnShowFilter_Click(object sender, EventArgs e)
        {
            // The filters dialog gets both client settings, and its proxy requests are relayed
            // through ShowProxySettingsDialogRequested while it is open.
            ConfigureFilters filters = new ConfigureFilters(filterCollection);
            filters.LeftClientSettings = LeftClientSettings;
            filters.RightClientSettings = RightClientSettings;
            filters.ShowProxySettingsDialogRequested += filters_ShowProxySettingsDialogRequested;

            UiServices.SetParent(filters, ParentForm);
            filters.ShowDialog();

            filters.ShowProxySettingsDialogRequested -= filters_ShowProxySettingsDialogRequested;

            // A null or false result keeps the previous filter collection.
            if (filters.DialogResult ?? false)
            {
                filterCollection = filters.FilterCollection;
            }
        }

        private void filters_ShowProxySettingsDialogRequested(object sender, ShowProxySettingsDialogRequestedEventArgs e)
        {
            OnShowProxySettingsDialogRequested(e);
        }


        public override bool ValidatePage()
        {
            ClearError();

            // The left side is validated before the right with a short-circuit, so at most one
            // error icon is shown and the right side is not checked when the left fails.
            return IsValidLeftMoveLocation()
                   && IsValidRightMoveLocation();
        }

        /// <summary>
        /// Only a local left endpoint with a checked Move action is checked; every other case
        /// passes. On failure the validator's ErrorMsg is attached to btnDelLeft, where the left
        /// action handlers can recognize and clear it.
        /// </summary>
        private bool IsValidLeftMoveLocation()
        {
            var local = LeftClientSettings as LocalClientSettings;
            if (local == null)
            {
                return true;
            }

            bool moveSelected = leftActionCheckBox.Checked &&
                                leftActionAfterTransferComboBox.SelectedItem == ActionAfterTransfer.Move;
            if (!moveSelected)
            {
                return true;
            }

            MoveLocationValidator validator = new MoveLocationValidator();
            bool isValid = validator.IsValidMoveLocation(LeftClientSettings.CurrentWorkingDirectory, leftMoveLocation);
            if (isValid)
            {
                return true;
            }

            SetError(btnDelLeft, validator.ErrorMsg);
            return false;
        }

        private void SetError(Control control, string errorMsg)
        {
            // The control is recorded in DataSource before the message is set so IsErrorShownFor
            // can tell which side owns the error.
            errorProvider.DataSource = control;
            errorProvider.SetError(control, errorMsg);
        }

        /// <summary>
        /// Right-side twin of IsValidLeftMoveLocation, with the error attached to btnDelRight.
        /// </summary>
        private bool IsValidRightMoveLocation()
        {
            var local = RightClientSettings as LocalClientSettings;
            if (local == null)
            {
                return true;
            }

            bool moveSelected = rightActionCheckBox.Checked &&
                                rightActionAfterTransferComboBox.SelectedItem == ActionAfterTransfer.Move;
            if (!moveSelected)
            {
                return true;
            }

            MoveLocationValidator validator = new MoveLocationValidator();
            bool isValid = validator.IsValidMoveLocation(RightClientSettings.CurrentWorkingDirectory, rightMoveLocation);
            if (isValid)
            {
                return true;
            }

            SetError(btnDelRight, validator.ErrorMsg);
            return false;
        }

        /// <summary>
        /// The result is filled from the current controls and field references; passing it to the
        /// second constructor rebuilds the page in the same state.
        /// </summary>
        public override IPageData GetPageData()
        {
            var result = new AutomatedTransferSettingsPageData();
            result.FilterCollection = FilterCollection;
            result.IsToSaveTransferReport = IsToSaveTransferReport;
            result.FileConflictResolution = fileConflictResolutionComboBox.SelectedConflictResolution;
            result.TransferReportSettings = transferReportSettings;
            result.LeftDeleteOptionSettings = leftDeleteOptionSettings;
            result.RightDeleteOptionSettings = rightDeleteOptionSettings;
            result.AutomatedTransferSettings = GetAutomatedTransferSettings();
            result.Schedules = schedules;
            result.ActionsToPerform = actionsToPerform;
            result.RenameFileSettings = renameFileSettings;
            return result;
        }

        /// <summary>
        /// Check box states are read directly. Action fields are set only for sides whose action
        /// box is checked; otherwise they keep the values AutomatedTransferSettings starts with.
        /// </summary>
        private IAutomatedTransferSettings GetAutomatedTransferSettings()
        {
            var settings = new AutomatedTransferSettings
            {
                TransferRule = GetTransferRule()
            };
            SetLeftActionSettings(settings);
            SetRightActionSettings(settings);
            settings.IsToDeleteUniqueFilesFromLeft = deleteFilesFromLeftCheckBox.Checked;
            settings.IsToDeleteUniqueFilesFromRight = deleteFilesFromRightCheckBox.Checked;
            settings.IsToRenameFileAfterTransfer = cbRenameFileAfterTransfer.Checked;

            return settings;
        }
        
        private TransferRule GetTransferRule()
        {
            // Synchronize wins over the direction boxes, which it also checks. Both directions
            // without Synchronize gives Bidirectional, which the handlers allow only while some
            // side has an action checked. None is returned when only delete boxes are on.
            if (synchronizeCheckBox.Checked)
            {
                return TransferRule.Synchronize;
            }
            if (leftToRightSyncCheckBox.Checked && rightToLeftSyncCheckBox.Checked)
            {
                return TransferRule.Bidirectional;
            }
            if (leftToRightSyncCheckBox.Checked)
            {
                return TransferRule.LeftToRight;
            }
            if (rightToLeftSyncCheckBox.Checked)
            {
                return TransferRule.RightToLeft;
            }
            return TransferRule.None;
        }

        private void SetLeftActionSettings(IAutomatedTransferSettings settings)
        {
            if (!leftActionCheckBox.Checked)
            {
                return;
            }
            
            settings.ActionAfterTransferFromLeft = leftActionAfterTransferComboBox.SelectedItem;
            // A location is stored only for Move; other actions store an empty string so a
            // location chosen earlier is not saved with them.
            settings.LeftMoveLocation = 
                leftActionAfterTransferComboBox.SelectedItem == ActionAfterTransfer.Move ? leftMoveLocation : string.Empty;
        }

        private void SetRightActionSettings(IAutomatedTransferSettings settings)
        {
            if (!rightActionCheckBox.Checked)
            {
                return;
            }

            settings.ActionAfterTransferFromRight = rightActionAfterTransferComboBox.SelectedItem;
            settings.RightMoveLocation =
                rightActionAfterTransferComboBox.SelectedItem == ActionAfterTransfer.Move ? rightMoveLocation : string.Empty;
        }

        private void btnShowActionToPerform_Click(object sender, EventArgs e)
        {
            // Action editing is refused while any WindowsTaskSchedule runs even when the user is
            // not logged on. The first such schedule found shows an information box and ends the
            // method without opening the editor.
            if (schedules.Any())
            {
                foreach (var schedule in schedules)
                {
                    var task = schedule as WindowsTaskSchedule;
                    if (task != null && task.RunEvenIfNotLoggedOn)
                    {
                        using (OkMsgBox msgBox = new OkMsgBox(
                            Strings.ScheduleWithPasswordPresent,
                            Strings.ActionRestricted,
                            MessageBoxIcon.Information))
                        {
                            // A box without a parent form is centred on the screen.
                            if (msgBox.Parent == null)
                            {
                                msgBox.StartPosition = FormStartPosition.CenterScreen;
                            }
                            msgBox.ShowDialog();
                        }
                        return;
                    }
                }
            }

            using (ConfigureActionsForm form = new ConfigureActionsForm(actionsToPerform))
            {
                form.ShowDialog();
            }
        }

        private void btnRenameFile_Click(object sender, EventArgs e)
        {
            ShowRenameFilesDialog();
        }

        public void ShowRenameFilesDialog()
        {
            RenameFilesDialog dialog = new RenameFilesDialog(renameFileSettings);
            UiServices.SetParent(dialog, ParentForm);
            dialog.ShowDialog();
            // The rules are taken from the dialog whether or not it was confirmed. An empty result
            // unchecks the rename box, and its handler then disables btnRenameFile.
            renameFileSettings = dialog.GetRenameFileSettings();
            if (!renameFileSettings.Any())
            {
                cbRenameFileAfterTransfer.Checked = false;
            }
        }

        private void cbRenameFileAfterTransfer_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box with no rules opens the rules dialog at once. If the user leaves it
            // still empty, ShowRenameFilesDialog unchecks the box, re-entering this handler with
            // Checked false, which only disables the button.
            bool appliedRules = cbRenameFileAfterTransfer.Checked;
            btnRenameFile.Enabled = appliedRules;
            if (appliedRules && !renameFileSettings.Any())
            {
                ShowRenameFilesDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container owns the error provider, so disposing it releases that component with
            // the page.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every child control, applies its text and layout from the page's resource file,
        /// and wires the Click, CheckedChanged and SelectedIndexChanged handlers above. Both action
        /// combos start on Delete and the conflict combo on ResumeTransfer, before either
        /// constructor adjusts them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutomatedTransferSettingsPage));
            this.panel1 = new DSUtilities.Controls.GroupLine();
            this.panel2 = new DSUtilities.Controls.GroupLine();
            this.btnDelRight = new System.Windows.Forms.Button();
            this.btnShowTransferReportSetting = new System.Windows.Forms.Button();
            this.btnShowSchedule = new System.Windows.Forms.Button();
            this.btnShowFilter = new System.Windows.Forms.Button();
            this.btnDelLeft = new System.Windows.Forms.Button();
            this.lblSelectedFilter = new System.Windows.Forms.Label();
            this.rightFilesFromLabel = new System.Windows.Forms.Label();
            this.deleteFromClientSettingsLabel = new System.Windows.Forms.Label();
            this.lblFileConflictResolution = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.leftFilesFromLabel = new System.Windows.Forms.Label();
            this.deleteFilesFromLeftCheckBox = new System.Windows.Forms.CheckBox();
            this.deleteFilesFromRightCheckBox = new System.Windows.Forms.CheckBox();
            this.synchronizeCheckBox = new System.Windows.Forms.CheckBox();
            this.rightActionCheckBox = new System.Windows.Forms.CheckBox();
            this.rightToLeftSyncCheckBox = new System.Windows.Forms.CheckBox();
            this.leftActionCheckBox = new System.Windows.Forms.CheckBox();
            this.leftToRightSyncCheckBox = new System.Windows.Forms.CheckBox();
            this.panel5 = new DSUtilities.Controls.GroupLine();
            this.panel3 = new DSUtilities.Controls.GroupLine();
            this.panel7 = new DSUtilities.Controls.GroupLine();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.keepTransferReportCheckBox = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.errorProvider = new DSUtilities.Controls.ErrorProviderEx(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.panel4 = new DSUtilities.Controls.GroupLine();
            this.label7 = new System.Windows.Forms.Label();
            this.btnShowActionToPerform = new System.Windows.Forms.Button();
            this.cbRenameFileAfterTransfer = new System.Windows.Forms.CheckBox();
            this.btnRenameFile = new System.Windows.Forms.Button();
            this.rightActionAfterTransferComboBox = new AlneVan.ConnectionProfile.ComboBoxes.ActionAfterTransferComboBox();
            this.fileConflictResolutionComboBox = new AlneVan.ConnectionProfile.ComboBoxes.FileConflictResolutionComboBox();
            this.leftActionAfterTransferComboBox = new AlneVan.ConnectionProfile.ComboBoxes.ActionAfterTransferComboBox();
            this.leftMoveToLabel = new System.Windows.Forms.Label();
            this.rightMoveToLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.CustomXmlPath = null;
            this.panel1.LineColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.Name = "panel1";
            this.panel1.SelectedTheme = DSUtilities.Controls.Themes.ControlsTheme.Default;
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.CustomXmlPath = null;
            this.panel2.LineColor = System.Drawing.SystemColors.ControlDark;
            this.panel2.Name = "panel2";
            this.panel2.SelectedTheme = DSUtilities.Controls.Themes.ControlsTheme.Default;
            // 
            // btnDelRight
            // 
            resources.ApplyResources(this.btnDelRight, "btnDelRight");
            this.btnDelRight.Name = "btnDelRight";
            this.btnDelRight.UseVisualStyleBackColor = true;
            this.btnDelRight.Click += new System.EventHandler(this.btnDelRight_Click);
            // 
            // btnShowTransferReportSetting
            // 
            resources.ApplyResources(this.btnShowTransferReportSetting, "btnShowTransferReportSetting");
            this.btnShowTransferReportSetting.Name = "btnShowTransferReportSetting";
            this.btnShowTransferReportSetting.UseVisualStyleBackColor = true;
            this.btnShowTransferReportSetting.Click += new System.EventHandler(this.btnShowTransferReportSetting_Click);
            // 
            // btnShowSchedule
            // 
            resources.ApplyResources(this.btnShowSchedule, "btnShowSchedule");
            this.btnShowSchedule.Name = "btnShowSchedule";
            this.btnShowSchedule.UseVisualStyleBackColor = true;
            this.btnShowSchedule.Click += new System.EventHandler(this.btnShowSchedule_Click);
            // 
            // btnShowFilter
            // 
            resources.ApplyResources(this.btnShowFilter, "btnShowFilter");
            this.btnShowFilter.Name = "btnShowFilter";
            this.btnShowFilter.UseVisualStyleBackColor = true;
            this.btnShowFilter.Click += new System.EventHandler(this.btnShowFilter_Click);
            // 
            // btnDelLeft
            // 
            resources.ApplyResources(this.btnDelLeft, "btnDelLeft");
            this.btnDelLeft.Name = "btnDelLeft";
            this.btnDelLeft.UseVisualStyleBackColor = true;
            this.btnDelLeft.Click += new System.EventHandler(this.btnDelLeft_Click);
            // 
            // lblSelectedFilter
            // 
            resources.ApplyResources(this.lblSelectedFilter, "lblSelectedFilter");
            this.lblSelectedFilter.Name = "lblSelectedFilter";
            // 
            // rightFilesFromLabel
            // 
            resources.ApplyResources(this.rightFilesFromLabel, "rightFilesFromLabel");
            this.rightFilesFromLabel.AutoEllipsis = true;
            this.rightFilesFromLabel.Name = "rightFilesFromLabel";
            // 
            // deleteFromClientSettingsLabel
            // 
            resources.ApplyResources(this.deleteFromClientSettingsLabel, "deleteFromClientSettingsLabel");
            this.deleteFromClientSettingsLabel.Name = "deleteFromClientSettingsLabel";
            // 
            // lblFileConflictResolution
            // 
            resources.ApplyResources(this.lblFileConflictResolution, "lblFileConflictResolution");
            this.lblFileConflictResolution.Name = "lblFileConflictResolution";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // leftFilesFromLabel
            // 
            resources.ApplyResources(this.leftFilesFromLabel, "leftFilesFromLabel");
            this.leftFilesFromLabel.AutoEllipsis = true;
            this.leftFilesFromLabel.Name = "leftFilesFromLabel";
            // 
            // deleteFilesFromLeftCheckBox
            // 
            this.deleteFilesFromLeftCheckBox.AutoEllipsis = true;
            resources.ApplyResources(this.deleteFilesFromLeftCheckBox, "deleteFilesFromLeftCheckBox");
            this.deleteFilesFromLeftCheckBox.Name = "deleteFilesFromLeftCheckBox";
            this.deleteFilesFromLeftCheckBox.UseVisualStyleBackColor = true;
            this.deleteFilesFromLeftCheckBox.CheckedChanged += new System.EventHandler(this.deleteFilesFromLeftCheckBox_CheckedChanged);
            // 
            // deleteFilesFromRightCheckBox
            // 
            this.deleteFilesFromRightCheckBox.AutoEllipsis = true;
            resources.ApplyResources(this.deleteFilesFromRightCheckBox, "deleteFilesFromRightCheckBox");
            this.deleteFilesFromRightCheckBox.Name = "deleteFilesFromRightCheckBox";
            this.deleteFilesFromRightCheckBox.UseVisualStyleBackColor = true;
            this.deleteFilesFromRightCheckBox.CheckedChanged += new System.EventHandler(this.deleteFilesFromRightCheckBox_CheckedChanged);
            // 
            // synchronizeCheckBox
            // 
            this.synchronizeCheckBox.AutoEllipsis = true;
            resources.ApplyResources(this.synchronizeCheckBox, "synchronizeCheckBox");
            this.synchronizeCheckBox.Name = "synchronizeCheckBox";
            this.synchronizeCheckBox.UseVisualStyleBackColor = true;
            this.synchronizeCheckBox.CheckedChanged += new System.EventHandler(this.synchronizeCheckBox_CheckedChanged);
            // 
            // rightActionCheckBox
            // 
            resources.ApplyResources(this.rightActionCheckBox, "rightActionCheckBox");
            this.rightActionCheckBox.Name = "rightActionCheckBox";
            this.rightActionCheckBox.UseVisualStyleBackColor = true;
            this.rightActionCheckBox.CheckedChanged += new System.EventHandler(this.rightActionCheckBox_CheckedChanged);
            // 
            // rightToLeftSyncCheckBox
            // 
            this.rightToLeftSyncCheckBox.AutoEllipsis = true;
            resources.ApplyResources(this.rightToLeftSyncCheckBox, "rightToLeftSyncCheckBox");
            this.rightToLeftSyncCheckBox.Name = "rightToLeftSyncCheckBox";
            this.rightToLeftSyncCheckBox.UseVisualStyleBackColor = true;
            this.rightToLeftSyncCheckBox.CheckedChanged += new System.EventHandler(this.rightToLeftSyncCheckBox_CheckedChanged);
            // 
            // leftActionCheckBox
            // 
            resources.ApplyResources(this.leftActionCheckBox, "leftActionCheckBox");
            this.leftActionCheckBox.Name = "leftActionCheckBox";
            this.leftActionCheckBox.UseVisualStyleBackColor = true;
            this.leftActionCheckBox.CheckedChanged += new System.EventHandler(this.leftActionCheckBox_CheckedChanged);
            // 
            // leftToRightSyncCheckBox
            // 
            this.leftToRightSyncCheckBox.AutoEllipsis = true;
            resources.ApplyResources(this.leftToRightSyncCheckBox, "leftToRightSyncCheckBox");
            this.leftToRightSyncCheckBox.Name = "leftToRightSyncCheckBox";
            this.leftToRightSyncCheckBox.UseVisualStyleBackColor = true;
            this.leftToRightSyncCheckBox.CheckedChanged += new System.EventHandler(this.leftToRightSyncCheckBox_CheckedChanged);
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.CustomXmlPath = null;
            this.panel5.LineColor = System.Drawing.SystemColors.ControlDark;
            this.panel5.Name = "panel5";
            this.panel5.SelectedTheme = DSUtilities.Controls.Themes.ControlsTheme.Default;
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.CustomXmlPath = null;
            this.panel3.LineColor = System.Drawing.SystemColors.ControlDark;
            this.panel3.Name = "panel3";
            this.panel3.SelectedTheme = DSUtilities.Controls.Themes.ControlsTheme.Default;
            // 
            // panel7
            // 
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.CustomXmlPath = null;
            this.panel7.LineColor = System.Drawing.SystemColors.ControlDark;
            this.panel7.Name = "panel7";
            this.panel7.SelectedTheme = DSUtilities.Controls.Themes.ControlsTheme.Default;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // keepTransferReportCheckBox
            // 
            resources.ApplyResources(this.keepTransferReportCheckBox, "keepTransferReportCheckBox");
            this.keepTransferReportCheckBox.Name = "keepTransferReportCheckBox";
            this.keepTransferReportCheckBox.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.CustomXmlPath = null;
            this.panel4.LineColor = System.Drawing.SystemColors.ControlDark;
            this.panel4.Name = "panel4";
            this.panel4.SelectedTheme = DSUtilities.Controls.Themes.ControlsTheme.Default;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // btnShowActionToPerform
            // 
            resources.ApplyResources(this.btnShowActionToPerform, "btnShowActionToPerform");
            this.btnShowActionToPerform.Name = "btnShowActionToPerform";
            this.btnShowActionToPerform.UseVisualStyleBackColor = true;
            this.btnShowActionToPerform.Click += new System.EventHandler(this.btnShowActionToPerform_Click);
            // 
            // cbRenameFileAfterTransfer
            // 
            this.cbRenameFileAfterTransfer.AutoEllipsis = true;
            resources.ApplyResources(this.cbRenameFileAfterTransfer, "cbRenameFileAfterTransfer");
            this.cbRenameFileAfterTransfer.Name = "cbRenameFileAfterTransfer";
            this.cbRenameFileAfterTransfer.UseVisualStyleBackColor = true;
            this.cbRenameFileAfterTransfer.CheckedChanged += new System.EventHandler(this.cbRenameFileAfterTransfer_CheckedChanged);
            // 
            // btnRenameFile
            // 
            resources.ApplyResources(this.btnRenameFile, "btnRenameFile");
            this.btnRenameFile.Name = "btnRenameFile";
            this.btnRenameFile.UseVisualStyleBackColor = true;
            this.btnRenameFile.Click += new System.EventHandler(this.btnRenameFile_Click);
            // 
            // rightActionAfterTransferComboBox
            // 
            this.rightActionAfterTransferComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.rightActionAfterTransferComboBox, "rightActionAfterTransferComboBox");
            this.rightActionAfterTransferComboBox.FormattingEnabled = true;
            this.rightActionAfterTransferComboBox.Name = "rightActionAfterTransferComboBox";
            this.rightActionAfterTransferComboBox.SelectedItem = TransferProfiles.ActionAfterTransfer.Delete;
            this.rightActionAfterTransferComboBox.SelectedIndexChanged += new System.EventHandler(this.rightActionAfterTransferComboBox_SelectedIndexChanged);
            // 
            // fileConflictResolutionComboBox
            // 
            resources.ApplyResources(this.fileConflictResolutionComboBox, "fileConflictResolutionComboBox");
            this.fileConflictResolutionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fileConflictResolutionComboBox.FormattingEnabled = true;
            this.fileConflictResolutionComboBox.Name = "fileConflictResolutionComboBox";
            this.fileConflictResolutionComboBox.SelectedConflictResolution = FtpTransferCore.TransferRequest.FileConflictResolution.ResumeTransfer;
            // 
            // leftActionAfterTransferComboBox
            // 
            this.leftActionAfterTransferComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.leftActionAfterTransferComboBox, "leftActionAfterTransferComboBox");
            this.leftActionAfterTransferComboBox.FormattingEnabled = true;
            this.leftActionAfterTransferComboBox.Name = "leftActionAfterTransferComboBox";
            this.leftActionAfterTransferComboBox.SelectedItem = TransferProfiles.ActionAfterTransfer.Delete;
            this.leftActionAfterTransferComboBox.SelectedIndexChanged += new System.EventHandler(this.leftActionAfterTransferComboBox_SelectedIndexChanged);
            // 
            // leftMoveToLabel
            // 
            resources.ApplyResources(this.leftMoveToLabel, "leftMoveToLabel");
            this.leftMoveToLabel.AutoEllipsis = true;
            this.leftMoveToLabel.Name = "leftMoveToLabel";
            // 
            // rightMoveToLabel
            // 
            resources.ApplyResources(this.rightMoveToLabel, "rightMoveToLabel");
            this.rightMoveToLabel.AutoEllipsis = true;
            this.rightMoveToLabel.Name = "rightMoveToLabel";
            // 
            // AutomatedTransferSettingsPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.rightMoveToLabel);
            this.Controls.Add(this.leftMoveToLabel);
            this.Controls.Add(this.btnRenameFile);
            this.Controls.Add(this.cbRenameFileAfterTransfer);
            this.Controls.Add(this.btnShowActionToPerform);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.keepTransferReportCheckBox);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnDelRight);
            this.Controls.Add(this.btnShowTransferReportSetting);
            this.Controls.Add(this.btnShowSchedule);
            this.Controls.Add(this.btnShowFilter);
            this.Controls.Add(this.btnDelLeft);
            this.Controls.Add(this.lblSelectedFilter);
            this.Controls.Add(this.rightFilesFromLabel);
            this.Controls.Add(this.deleteFromClientSettingsLabel);
            this.Controls.Add(this.lblFileConflictResolution);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.leftFilesFromLabel);
            this.Controls.Add(this.rightActionAfterTransferComboBox);
            this.Controls.Add(this.fileConflictResolutionComboBox);
            this.Controls.Add(this.leftActionAfterTransferComboBox);
            this.Controls.Add(this.deleteFilesFromLeftCheckBox);
            this.Controls.Add(this.deleteFilesFromRightCheckBox);
            this.Controls.Add(this.synchronizeCheckBox);
            this.Controls.Add(this.rightActionCheckBox);
            this.Controls.Add(this.rightToLeftSyncCheckBox);
            this.Controls.Add(this.leftActionCheckBox);
            this.Controls.Add(this.leftToRightSyncCheckBox);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel7);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "AutomatedTransferSettingsPage";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private DSUtilities.Controls.GroupLine panel1;
        private DSUtilities.Controls.GroupLine panel2;
        private System.Windows.Forms.Button btnDelRight;
        private System.Windows.Forms.Button btnShowTransferReportSetting;
        private System.Windows.Forms.Button btnShowSchedule;
        private System.Windows.Forms.Button btnShowFilter;
        private System.Windows.Forms.Button btnDelLeft;
        private System.Windows.Forms.Label lblSelectedFilter;
        private System.Windows.Forms.Label rightFilesFromLabel;
        private System.Windows.Forms.Label deleteFromClientSettingsLabel;
        private System.Windows.Forms.Label lblFileConflictResolution;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label leftFilesFromLabel;
        private AlneVan.ConnectionProfile.ComboBoxes.ActionAfterTransferComboBox rightActionAfterTransferComboBox;
        private AlneVan.ConnectionProfile.ComboBoxes.FileConflictResolutionComboBox fileConflictResolutionComboBox;
        private AlneVan.ConnectionProfile.ComboBoxes.ActionAfterTransferComboBox leftActionAfterTransferComboBox;
        private System.Windows.Forms.CheckBox deleteFilesFromLeftCheckBox;
        private System.Windows.Forms.CheckBox deleteFilesFromRightCheckBox;
        private System.Windows.Forms.CheckBox synchronizeCheckBox;
        private System.Windows.Forms.CheckBox rightActionCheckBox;
        private System.Windows.Forms.CheckBox rightToLeftSyncCheckBox;
        private System.Windows.Forms.CheckBox leftActionCheckBox;
        private System.Windows.Forms.CheckBox leftToRightSyncCheckBox;
        private DSUtilities.Controls.GroupLine panel5;
        private DSUtilities.Controls.GroupLine panel3;
        private DSUtilities.Controls.GroupLine panel7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox keepTransferReportCheckBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Shows validation icons; its DataSource also marks which control currently holds the
        /// error.
        /// </summary>
        private DSUtilities.Controls.ErrorProviderEx errorProvider;
        private System.Windows.Forms.Button btnShowActionToPerform;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private DSUtilities.Controls.GroupLine panel4;
        private System.Windows.Forms.Button btnRenameFile;
        private System.Windows.Forms.CheckBox cbRenameFileAfterTransfer;
        private System.Windows.Forms.Label rightMoveToLabel;
        private System.Windows.Forms.Label leftMoveToLabel;
    }
}
