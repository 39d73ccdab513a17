using System.Windows.Forms;
using AlneVan.StringResources;
using DSUtilities.Templates;
using TransferProfiles;

namespace AlneVan.ConnectionProfile.CreateProfileWizard
{
    /// <summary>
    /// Edits the sender and the recipient of the report e-mail. OK needs a sender, as the report
    /// form counts the e-mail as configured only when the sender is set.
    /// </summary>
    public class ConfigureEmailSettingsForm : ThemedFormTemplate
    {
        private readonly TextBox _fromTextBox;
        private readonly TextBox _toTextBox;

        public ConfigureEmailSettingsForm(IEmailSettings settings)
        {
            Text = lblHeading.Text = Strings.EmailForReports;
            _fromTextBox = FormRows.Add(pnlControlArea, Strings.EmailFrom, new TextBox { Text = settings.From });
            _toTextBox = FormRows.Add(pnlControlArea, Strings.EmailTo, new TextBox { Text = settings.To });
            FormRows.EnableWhileFilled(FormRows.AddOkCancel(this, pnlControlArea, pnlCommandArea), _fromTextBox);
        }

        public IEmailSettings GetEmailSettings()
        {
            return new EmailSettings { From = _fromTextBox.Text.Trim(), To = _toTextBox.Text.Trim() };
        }
    }
}
