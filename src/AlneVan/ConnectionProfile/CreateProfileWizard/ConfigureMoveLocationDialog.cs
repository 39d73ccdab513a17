/*
 * Lets the user edit or browse for a move location path for one client settings object and returns
 * it through MoveLocation, which is backed directly by the text box. The browse button picks a
 * chooser by runtime type: a local folder browser for local clients, or an FTP folder browser
 * wired to a client built from the settings' connection details. On OK the text is trimmed, and a
 * blank entry falls back to the value passed in. Only local clients are checked by
 * MoveLocationValidator, whose absolute path replaces the text; any other client type is accepted
 * as typed.
 */
using System;
using System.Windows.Forms;
using AlneVan.StringResources;
using DSUtilities.Controls;
using DSUtilities.Controls.FolderBrowserDialogEx;
using FtpTransferCore;
using FtpTransferCore.ClientSettings;
using FtpTransferCore.FtpComponentContract.Enums;
using FtpTransferCore.UiControls.FtpFolderBrowser;
using RebexFtpComponent;

namespace AlneVan.ConnectionProfile.CreateProfileWizard
{
    public partial class ConfigureMoveLocationDialog : DSUtilities.Templates.ThemedFormTemplate
    {
        private IClientSettings _client;
        /// <summary>
        /// The value passed to the constructor, restored by TrimMoveLocation when the box is left
        /// blank or whitespace.
        /// </summary>
        private string _originalMoveLocation;

        /// <summary>
        /// Working directory of the client, passed to the validator together with the entered path
        /// when OK is pressed.
        /// </summary>
        private string StartPath { get; set; }

        public string MoveLocation
        {
            get { return txtMoveLocation.Text; }
            private set { txtMoveLocation.Text = value; }
        }


        public ConfigureMoveLocationDialog(IClientSettings client, string moveLocation)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            _client = client;
            StartPath = GetStartPath(client);
            MoveLocation = moveLocation;
            _originalMoveLocation = moveLocation;
        }

        /// <summary>
        /// Type checks run in this order: local, any IFtpClientSettings, mobile, then remote. A
        /// settings object matching several types takes the first match.
        /// </summary>
        private string GetStartPath(IClientSettings c)
        {
            var local = c as LocalClientSettings;
            if (local != null)
            {
                return local.CurrentWorkingDirectory;
            }
            var ftp = c as IFtpClientSettings;
            if (ftp != null)
            {
                return ftp.CurrentWorkingDirectory;
            }
            var mobile = c as MobileClientSettings;
            if (mobile != null)
            {
                return mobile.CurrentWorkingDirectory;
            }
            var remote = c as RemotePcClientSettings;
            return remote.CurrentWorkingDirectory;
        }

        /// <summary>
        /// Clears old errors first. Only a non-empty path from a confirmed browser overwrites the
        /// text, so cancelling keeps what was typed.
        /// </summary>
        private void btnSelectMoveLocation_Click(object sender, EventArgs e)
        {
            HideAllErrors();

            var local = _client as LocalClientSettings;
            if (local != null)
            {
                FolderBrowserDialogEx folderBrowser = GetFolderBrowserDialogEx();
                if ((folderBrowser.ShowDialog() == DialogResult.OK) && !String.IsNullOrEmpty(folderBrowser.SelectedPath))
                {
                    MoveLocation = folderBrowser.SelectedPath;
                }
                return;
            }

            var remote = _client as RemotePcClientSettings;
            if (remote != null)
            {
                using (FtpFolderBrowserForm ftpFolderBrowserForm = GetRemoteFolderBrowserDialog())
                {
                    if ((ftpFolderBrowserForm.ShowDialog() == DialogResult.OK) && !String.IsNullOrEmpty(ftpFolderBrowserForm.SelectedPath))
                    {
                        MoveLocation = ftpFolderBrowserForm.SelectedPath;
                    }
                }
                return;
            }

            var mobile = _client as MobileClientSettings;
            if (mobile != null)
            {
                using (FtpFolderBrowserForm ftpFolderBrowserForm = GetMobileFolderBrowserDialog())
                {
                    if ((ftpFolderBrowserForm.ShowDialog() == DialogResult.OK) && !String.IsNullOrEmpty(ftpFolderBrowserForm.SelectedPath))
                    {
                        MoveLocation = ftpFolderBrowserForm.SelectedPath;
                    }
                }
                return;
            }

            // Generic FTP comes last here, so remote and mobile settings get their own browsers
            // even if they also match this interface.
            var ftp = _client as IFtpClientSettings;
            if (ftp != null)
            {
                using (FtpFolderBrowserForm ftpFolderBrowserForm = GetFolderBrowserDialog())
                {
                    if ((ftpFolderBrowserForm.ShowDialog() == DialogResult.OK) && !String.IsNullOrEmpty(ftpFolderBrowserForm.SelectedPath))
                    {
                        MoveLocation = ftpFolderBrowserForm.SelectedPath;
                    }
                }
            }
        }

        private void HideAllErrors()
        {
            epMoveLocation.Clear();
        }

        /// <summary>
        /// Presets SelectedPath to the current text so the browser opens at the existing location.
        /// </summary>
        private FolderBrowserDialogEx GetFolderBrowserDialogEx()
        {
            var dlg = new FolderBrowserDialogEx();
            dlg.SelectedPath = MoveLocation;
            dlg.Description = Strings.SelectAFolderLocationToTransfer;
            return dlg;
        }

        private FtpFolderBrowserForm GetFolderBrowserDialog()
        {
            var dlg = new FtpFolderBrowserForm(GetFtpClient());
            dlg.SelectedPath = MoveLocation;
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.ShowInTaskbar = false;
            return dlg;
        }

        private IFtpClient GetFtpClient()
        {
            var ftp = _client as IFtpClientSettings;
            if (ftp != null)
            {
                IFtpClient client = FtpClientFactory.Instance.CreateClient(
                    ComponentFactory.Instance, ftp.FtpConnectionSettings);

			    // Passive mode is requested only for non-SFTP clients whose settings ask for it.
			    // SFTP is excluded from the FTP mode switch.
			    if (!(client is SftpClient) && client.IsToUsePassiveMode())
			    {
			        client.SetFtpMode(FtpMode.Passive);
			    }
			    return client;
			}
            // Reached only when the settings are not IFtpClientSettings.
            return null;
        }

        private FtpFolderBrowserForm GetMobileFolderBrowserDialog()
        {
            var dlg = new FtpFolderBrowserForm(GetMobileClient());
            dlg.SelectedPath = MoveLocation;
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.ShowInTaskbar = false;
            return dlg;
        }

        private IFtpClient GetMobileClient()
        {
            var mobile = _client as MobileClientSettings;
            if (mobile != null)
            {
                return FtpClientFactory.Instance.CreateClient(
                    ComponentFactory.Instance, mobile.FtpConnectionSettings);
			}
            return null;
        }

        private FtpFolderBrowserForm GetRemoteFolderBrowserDialog()
        {
            var dlg = new FtpFolderBrowserForm(GetRemoteClient());
            dlg.SelectedPath = MoveLocation;
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.ShowInTaskbar = false;
            return dlg;
        }

        private IFtpClient GetRemoteClient()
        {
            var remote = _client as RemotePcClientSettings;
            if (remote != null)
            {
                return FtpClientFactory.Instance.CreateClient(
                    ComponentFactory.Instance, remote.FtpConnectionSettings);
            }
            return null;
        }

        /// <summary>
        /// Setting DialogResult closes the modal dialog, so it is set only once the location is
        /// accepted.
        /// </summary>
        private void OkBtn_Click(object sender, EventArgs e)
        {
            var local = _client as LocalClientSettings;
            // Non-local locations are trimmed and accepted without validation.
            if (local == null)
            {
                // Cannot check for valid Remote Pc path because it is not accessible in Wizard
                TrimMoveLocation();
                DialogResult = DialogResult.OK;
                return;
            }

            HideAllErrors();

            // Trimming changes the text, which fires TextChanged and clears errors. Any error must
            // therefore be shown after this step, not before.
            TrimMoveLocation();

            var validator = new MoveLocationValidator();
            bool validMoveLocation = validator.IsValidMoveLocation(StartPath, MoveLocation);

            if (validMoveLocation)
            {
                // Replacing the text with the validator's absolute path means callers read the
                // resolved path from MoveLocation.
                MoveLocation = validator.MoveLocationAbsolutePath;
                DialogResult = DialogResult.OK;
            }
            else
            {
                DisplayError(txtMoveLocation, validator.ErrorMsg);
            }
        }

        /// <summary>
        /// For example, " D:\Out " becomes "D:\Out", while "   " trims to empty and is replaced by
        /// the original location.
        /// </summary>
        private void TrimMoveLocation()
        {
            MoveLocation = MoveLocation.Trim();
            if (String.IsNullOrWhiteSpace(MoveLocation))
            {
                MoveLocation = _originalMoveLocation;
            }
        }

        /// <summary>
        /// Focus returns to the offending control so the user can correct it at once.
        /// </summary>
        private void DisplayError(Control c, string errorMsg)
        {
            epMoveLocation.SetError(c, errorMsg);
            c.Focus();
        }

        /// <summary>
        /// Any edit drops a shown error, so a message never stays next to text it no longer
        /// describes.
        /// </summary>
        private void txtMoveLocation_TextChanged(object sender, EventArgs e)
        {
            HideAllErrors();
        }

        /// <summary>
        /// Trims on leaving the box, so a blank entry is restored before OK or the browse button
        /// reads it.
        /// </summary>
        private void txtMoveLocation_Leave(object sender, EventArgs e)
        {
            TrimMoveLocation();
        }
    }
}
