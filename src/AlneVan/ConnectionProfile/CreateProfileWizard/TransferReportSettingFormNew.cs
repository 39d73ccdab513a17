/*
 * Edits a transfer report's settings in a modal dialog. The constructor builds the controls,
 * applies the defaults and then overwrites them with the settings passed in. The local, FTP and
 * email sub-settings are kept in fields, and the configure dialogs replace them only when closed
 * with OK. Every change to one of the seven checkboxes re-evaluates whether OK is enabled. Ticking
 * upload or email with no usable settings opens the matching dialog at once. After the dialog
 * closes, the caller reads the result through GetTransferReportSettings, which builds a new
 * settings object from the controls and those fields.
 */
using System;
using System.Text;
using System.Windows.Forms;
using TransferProfiles;
using DSUtilities.Templates;
using AlneVan.ConnectionProfile.CreateProfileWizard;

namespace AlneVan.ConnectionProfile.CreateProfileWizard
{
    /// <summary>
    /// Class Implements Transfer Report Setting Control
    /// </summary>
    public partial class TransferReportSettingFormNew : ThemedFormTemplate
    {
        /// <summary>
        /// Sub-settings for the three report destinations. Each is replaced as a whole when a
        /// configure dialog ends with OK, and is handed back unchanged by
        /// GetTransferReportSettings.
        /// </summary>
        private ILocalSettings localSettings;
        private IFtpConnectionSettingsEx ftpConnectionSettingsEx;
        private IEmailSettings emailSettings;

        /// <summary>
        /// New Transfer Report Setting
        /// </summary>
        /// <param name="newReportSettings"></param>
        public TransferReportSettingFormNew(ITransferReportSettingsNew newReportSettings)
        {
            // Must run first: the designer creates every control that the following calls touch.
            InitializeComponent();
            // Setting Checked raises CheckedChanged whenever the value actually changes, so the
            // OK-enable check can already run here.
            IntializeCustomControls();
            // Placeholder objects, replaced by the input's sub-settings inside
            // FillTransferReportSettingForm.
            localSettings = new TransferProfiles.LocalSettings();
            ftpConnectionSettingsEx = new TransferProfiles.FtpConnectionSettingsEx();
            emailSettings = new TransferProfiles.EmailSettings();
            FillTransferReportSettingForm(newReportSettings);
        }
        /// <summary>
        /// Initialise all the controls
        /// </summary>
        private void IntializeCustomControls()
        {
            // Defaults: all four report triggers on, keep history plus remove option, save on PC
            // only. btnClose_Click reuses this, so the defaults live in one place.
            this.chkBoxEnableSaveReport.Checked = this.chkBoxTransferFilesNoFile.Checked = this.chkBoxFailedToStartScheduled.Checked = this.chkBoxNorFilesForSchedule.Checked = true;
            this.rdSaveHistory.Checked = this.rdRemoveTransferReport.Checked = true;
            this.chkBoxSaveOnPc.Checked = true;
            this.chkBoxUploadReport.Checked = this.chkBoxSendReportAsEmail.Checked = false;

        }

        /// <summary>
        /// Fill the controls
        /// </summary>
        /// <param name="newReportSettings"></param>
        private void FillTransferReportSettingForm(ITransferReportSettingsNew newReportSettings)
        {
            this.chkBoxEnableSaveReport.Checked = newReportSettings.IsToSaveReportOnTransferCompleted;
            this.chkBoxTransferFilesNoFile.Checked = newReportSettings.IsToSaveReportWhenNoFilesToTransfer;
            this.chkBoxFailedToStartScheduled.Checked = newReportSettings.IsToSaveReportWhenTransferFailedToStart;
            // chkBoxNorFilesForSchedule holds the manually-stopped option.
            this.chkBoxNorFilesForSchedule.Checked = newReportSettings.IsToSaveReportWhenTransferManuallyStopped;

            // The radios form two independent pairs, one per panel: history vs overwrite, and
            // remove vs manual history. Checking one radio clears its partner in the same panel.
            // For example, OverWriteReport gives overwrite plus remove, and GetSaveReportAction
            // reads that pair back as RemoveTransferReport. Any value not listed keeps the
            // defaults from IntializeCustomControls.
            if (newReportSettings.SaveReportAction == SaveReportAction.CreateHistory)
            {
                rdSaveHistory.Checked = true;
                rdRemoveTransferReport.Checked = true;
            }
            else if (newReportSettings.SaveReportAction == SaveReportAction.OverWriteReport)
            {
                rdOverwriteReport.Checked = true;
                rdRemoveTransferReport.Checked = true;
            }
            else if (newReportSettings.SaveReportAction == SaveReportAction.RemoveTransferReport
                || newReportSettings.SaveReportAction == SaveReportAction.DoNothing)
            {
                rdOverwriteReport.Checked = true;
                if (newReportSettings.SaveReportAction == SaveReportAction.RemoveTransferReport)
                {
                    rdRemoveTransferReport.Checked = true;
                }
                else
                {
                    rdTransferManualHistory.Checked = true;
                }
            }
            else if (newReportSettings.SaveReportAction == SaveReportAction.RemoveReportHistory
                || newReportSettings.SaveReportAction == SaveReportAction.RemoveReportHistory_CreateHistory)
            {
                rdSaveHistory.Checked = true;
                if (newReportSettings.SaveReportAction == SaveReportAction.RemoveReportHistory)
                {
                    rdRemoveTransferReport.Checked = true;
                }
                else
                {
                    rdTransferManualHistory.Checked = true;
                }
            }
            // These are assigned before the destination checkboxes below on purpose. Ticking
            // upload or email raises its CheckedChanged handler, which tests these fields for a
            // host or sender and opens a configure dialog if one is empty.
            localSettings = newReportSettings.LocalSettings;
            ftpConnectionSettingsEx = newReportSettings.FtpConnectionSettingsEx;
            emailSettings = newReportSettings.EmailSettings;

            this.chkBoxUploadReport.Checked = newReportSettings.IsToUploadReportOnFtpServer;
            this.chkBoxSendReportAsEmail.Checked = newReportSettings.IsToSendReportAsEmail;
            this.chkBoxSaveOnPc.Checked = newReportSettings.IsToSaveReportOnPcLocaton;
        }
        /// <summary>
        /// Opens the local-settings dialog on the current settings. Only an OK result replaces
        /// localSettings; any other result keeps the previous object.
        /// </summary>
        private void btnConfigureSaveLocationOnPC_Click(object sender, EventArgs e)
        {
            using (ConfigureLocalSettingsForm localSettingsForm = new ConfigureLocalSettingsForm(localSettings))
            {
                localSettingsForm.ShowDialog();
                if (localSettingsForm.DialogResult == DialogResult.OK)
                {
                    localSettings = localSettingsForm.GetLocalSettings();
                }
            }
        }
        /// <summary>
        /// Same pattern as the PC location button, but for the FTP settings, which
        /// IsValidFtpSettingsExitsts later tests for a host.
        /// </summary>
        private void btnConfigureFtp_Click(object sender, EventArgs e)
        {
            using (ConfigureFtpSettingsForm ftpForm = new ConfigureFtpSettingsForm(ftpConnectionSettingsEx))
            {
                ftpForm.ShowDialog();
                if (ftpForm.DialogResult == DialogResult.OK)
                {
                    ftpConnectionSettingsEx = ftpForm.GetFtpConnectionSettingsEx();
                }
            }
        }
        /// <summary>
        /// Same pattern for the email settings, whose From value IsValidEMailSettingsExits tests.
        /// </summary>
        private void btnConfigureEmail_Click(object sender, EventArgs e)
        {
            using (ConfigureEmailSettingsForm emailForm = new ConfigureEmailSettingsForm(emailSettings))
            {
                emailForm.ShowDialog();
                if (emailForm.DialogResult == DialogResult.OK)
                {
                    emailSettings = emailForm.GetEmailSettings();
                }
            }
        }

        /// <summary>
        /// Restore the default selections
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Resets the checkboxes and radios only; the three sub-settings fields keep whatever
            // was configured. The form stays open.
            IntializeCustomControls();
        }
        /// <summary>
        /// Enable button on changed
        /// </summary>
        private void EnableBntOnChanged()
        {
            // Only the seven checkbox handlers call this, so changing a radio never changes
            // whether OK is enabled.
            OkBtn.Enabled = CanEnableButton();
        }

        /// <summary>
        /// Checck and enable butoon
        /// </summary>
        /// <returns></returns>
        private bool CanEnableButton()
        {
            // OK needs at least one trigger and at least one destination. For example, with all
            // four triggers cleared it returns false even if save on PC is ticked.
            if (IsAtLeastOneSaveReportAfterOptionChecked())
            {
                return IsAtLeastOneAfterOptionSelected();
            }
            return false;
        }

        /// <summary>
        /// Chekc anyone fo after option selectede ion
        /// </summary>
        /// <returns></returns>
        private bool IsAtLeastOneSaveReportAfterOptionChecked()
        {
            // The four triggers: transfer completed, no files to transfer, failed to start, and
            // manually stopped (chkBoxNorFilesForSchedule).
            if (chkBoxEnableSaveReport.Checked || chkBoxTransferFilesNoFile.Checked || chkBoxFailedToStartScheduled.Checked || chkBoxNorFilesForSchedule.Checked)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check that at least one report destination is selected
        /// </summary>
        /// <returns></returns>
        private bool IsAtLeastOneAfterOptionSelected()
        {
            // The three destinations: PC location, FTP upload and email.
            if (chkBoxSaveOnPc.Checked || chkBoxUploadReport.Checked || chkBoxSendReportAsEmail.Checked)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check whether the Ftp settings still have to be configured
        /// </summary>
        /// <returns></returns>
        private bool IsFtpSettingsRequired()
        {
            // True only when upload is ticked and no host is set, so unticking never opens a
            // dialog.
            if (chkBoxUploadReport.Checked)
            {
                return !IsValidFtpSettingsExitsts();
            }
            return false;
        }

        /// <summary>
        /// CheckFtp valid settings
        /// </summary>
        /// <returns></returns>
        private bool IsValidFtpSettingsExitsts()
        {
            // A non-empty host is the only test for usable FTP settings; other fields are not
            // checked.
            return !string.IsNullOrEmpty(ftpConnectionSettingsEx.FtpConnectionSettings.Host);
        }

        /// <summary>
        /// Check whether the email settings still have to be configured
        /// </summary>
        /// <returns></returns>
        private bool IsEMailSettingsRequired()
        {
            // True only when email is ticked and no sender is set.
            if (chkBoxSendReportAsEmail.Checked)
            {
                return !IsValidEMailSettingsExits();
            }
            return false;
        }

        /// <summary>
        /// CHeck exits setting
        /// </summary>
        /// <returns></returns>
        private bool IsValidEMailSettingsExits()
        {
            // A non-empty sender address is the only test for usable email settings.
            return !string.IsNullOrEmpty(emailSettings.From);
        }

        /// <summary>
        /// GEt Report settings
        /// </summary>
        /// <returns></returns>
        public ITransferReportSettingsNew GetTransferReportSettings()
        {
            // Builds a new object on every call from the current control state and the three
            // sub-settings fields.
            TransferReportSettingsNew settings = new TransferReportSettingsNew();
            settings.IsToSaveReportOnTransferCompleted = chkBoxEnableSaveReport.Checked;
            settings.IsToSaveReportWhenNoFilesToTransfer = chkBoxTransferFilesNoFile.Checked;
            // Derived from the two radio pairs, never stored directly.
            settings.SaveReportAction = GetSaveReportAction();

            settings.IsToSaveReportWhenTransferFailedToStart = chkBoxFailedToStartScheduled.Checked;
            settings.IsToSaveReportWhenTransferManuallyStopped = chkBoxNorFilesForSchedule.Checked;
            settings.IsToSaveReportOnPcLocaton = chkBoxSaveOnPc.Checked;
            settings.IsToUploadReportOnFtpServer = chkBoxUploadReport.Checked;
            settings.IsToSendReportAsEmail = chkBoxSendReportAsEmail.Checked;
            settings.LocalSettings = localSettings;
            settings.FtpConnectionSettingsEx = ftpConnectionSettingsEx;
            settings.EmailSettings = emailSettings;
            return settings;
        }

        /// <summary>
        /// GEt savereport action
        /// </summary>
        /// <returns></returns>
        private SaveReportAction GetSaveReportAction()
        {
            // A two-by-two table: history+remove gives RemoveReportHistory, history+manual gives
            // RemoveReportHistory_CreateHistory, overwrite+remove gives RemoveTransferReport, and
            // overwrite+manual gives DoNothing. CreateHistory and OverWriteReport are never
            // produced here.
            if (rdSaveHistory.Checked)
            {
                if (rdRemoveTransferReport.Checked)
                {
                    return SaveReportAction.RemoveReportHistory;
                }
                else
                {
                    return SaveReportAction.RemoveReportHistory_CreateHistory;
                }
            }
            else
            {
                if (rdRemoveTransferReport.Checked)
                {
                    return SaveReportAction.RemoveTransferReport;
                }
                else
                {
                    return SaveReportAction.DoNothing;
                }
            }
        }

        /// <summary>
        /// Handle ok click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OkBtn_Click(object sender, EventArgs e)
        {
            OkBtn.Focus();
            // Assigning DialogResult on a modally shown form closes it with OK, after which the
            // caller can read GetTransferReportSettings.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Handle save report check
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBoxEnableSaveReport_CheckedChanged(object sender, EventArgs e)
        {
            EnableBntOnChanged();
        }
        /// <summary>
        /// Handle transfer manually cjeck
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBoxTransferFilesNoFile_CheckedChanged(object sender, EventArgs e)
        {
            EnableBntOnChanged();
        }
        /// <summary>
        /// Handle schedule check
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBoxFailedToStartScheduled_CheckedChanged(object sender, EventArgs e)
        {
            EnableBntOnChanged();
        }
        /// <summary>
        /// Handle check box manual
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBoxNorFilesForSchedule_CheckedChanged(object sender, EventArgs e)
        {
            EnableBntOnChanged();
        }
        /// <summary>
        /// Save report on pc
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBoxSaveOnPc_CheckedChanged(object sender, EventArgs e)
        {
            EnableBntOnChanged();
        }
        /// <summary>
        /// Handle upload report
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBoxUploadReport_CheckedChanged(object sender, EventArgs e)
        {
            // OK is re-evaluated before any dialog opens. If the dialog is then cancelled, the
            // uncheck below raises this handler again, which re-evaluates OK with upload cleared.
            EnableBntOnChanged();
            // On that second pass IsFtpSettingsRequired is false because upload is now cleared, so
            // the dialog does not reopen.
            if (IsFtpSettingsRequired())
            {
                using (ConfigureFtpSettingsForm ftpForm = new ConfigureFtpSettingsForm(ftpConnectionSettingsEx))
                {
                    ftpForm.ShowDialog();
                    if (ftpForm.DialogResult == DialogResult.OK)
                    {
                        ftpConnectionSettingsEx = ftpForm.GetFtpConnectionSettingsEx();
                    }
                    else
                    {
                        // Cancelling the dialog leaves no usable FTP settings, so the upload
                        // choice is withdrawn rather than kept.
                        chkBoxUploadReport.Checked = false;
                    }
                }
            }
        }
        /// <summary>
        /// Send as email
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBoxSendReportAsEmail_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the upload handler: a cancelled email dialog clears the checkbox, which
            // re-enters this handler once with nothing left to prompt for.
            EnableBntOnChanged();
            if (IsEMailSettingsRequired())
            {
                using (ConfigureEmailSettingsForm emailForm = new ConfigureEmailSettingsForm(emailSettings))
                {
                    emailForm.ShowDialog();
                    if (emailForm.DialogResult == DialogResult.OK)
                    {
                        emailSettings = emailForm.GetEmailSettings();
                    }
                    else
                    {
                        // Withdraws the email choice when the email dialog is cancelled.
                        chkBoxSendReportAsEmail.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the help guide during the time of creating profile wizard.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // The help button and the form's HelpRequested event, raised by F1, both show the same
            // help topic.
            HelpTopicForm();
        }

        /// <summary>
        /// Help topic form
        /// </summary>
        private static void HelpTopicForm()
        {
            // Shows the help guide for the topic text that the string lookup returns for this id.
            DSUtilities.ProductServices.Instance.ShowHelpGuide(LookupStrings.StringLookup.GetString(10208));
        }

        /// <summary>
        /// Handle help click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void TransferReportSettingForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpTopicForm();
        }
        /// <summary>
        /// Transfer report setting form load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TransferReportSettingForm_Load(object sender, EventArgs e)
        {
        }
    }
}
