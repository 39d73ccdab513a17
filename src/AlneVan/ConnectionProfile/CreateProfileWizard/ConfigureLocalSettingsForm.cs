/*
 * Shows the report folder from the given settings in one text row. GetLocalSettings returns new
 * settings holding the trimmed text.
 */
using System.Windows.Forms;
using AlneVan.StringResources;
using DSUtilities.Templates;
using TransferProfiles;

namespace AlneVan.ConnectionProfile.CreateProfileWizard
{
    /// <summary>
    /// Edits the folder on this PC where the transfer reports are saved.
    /// </summary>
    public class ConfigureLocalSettingsForm : ThemedFormTemplate
    {
        private readonly TextBox _folderTextBox;

        public ConfigureLocalSettingsForm(ILocalSettings settings)
        {
            Text = lblHeading.Text = Strings.ReportFolderOnThisPc;
            _folderTextBox = FormRows.Add(pnlControlArea, Strings.ReportFolder, new TextBox { Text = settings.ReportFolderPath });
            // No field is required here, so OK can return an empty folder path.
            FormRows.AddOkCancel(this, pnlControlArea, pnlCommandArea);
        }

        public ILocalSettings GetLocalSettings()
        {
            // Whitespace-only input becomes an empty path.
            return new LocalSettings { ReportFolderPath = _folderTextBox.Text.Trim() };
        }
    }
}
