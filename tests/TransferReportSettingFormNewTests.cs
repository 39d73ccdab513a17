/*
 * Checks that the transfer report settings form returns the choices made in its controls, and
 * keeps OK disabled while no save destination is ticked.
 */
using System.Windows.Forms;
using AlneVan.ConnectionProfile.CreateProfileWizard;
using TransferProfiles;
using Xunit;

public class TransferReportSettingFormNewTests
{
    private static T Find<T>(Form form, string name) where T : Control
    {
        // Searches all nested controls and takes the first match by name.
        return (T)form.Controls.Find(name, true)[0];
    }

    [Fact]
    public void ChoicesMadeInTheFormComeBackAsReportSettings()
    {
        var settings = new TransferReportSettingsNew
        {
            SaveReportAction = SaveReportAction.DoNothing,
            IsToSendReportAsEmail = true,
            EmailSettings = new EmailSettings { From = "reports@localhost" }
        };
        using (var form = new TransferReportSettingFormNew(settings))
        {
            form.Show();
            Find<CheckBox>(form, "chkBoxEnableSaveReport").Checked = false;
            Find<RadioButton>(form, "rdSaveHistory").Checked = true;
            // Unticking the enable box turns off only saving on completion. Saving when no files
            // transfer is still expected on, and the email settings pass through unchanged.
            ITransferReportSettingsNew result = form.GetTransferReportSettings();
            Assert.False(result.IsToSaveReportOnTransferCompleted);
            Assert.True(result.IsToSaveReportWhenNoFilesToTransfer);
            Assert.Equal(SaveReportAction.RemoveReportHistory_CreateHistory, result.SaveReportAction);
            Assert.True(result.IsToSendReportAsEmail);
            Assert.Equal("reports@localhost", result.EmailSettings.From);
        }
    }

    [Fact]
    public void OkIsDisabledWhileNoDestinationIsTicked()
    {
        using (var form = new TransferReportSettingFormNew(new TransferReportSettingsNew()))
        {
            Button ok = Find<Button>(form, "OkBtn");
            // Default settings leave OK enabled. Once save on PC is unticked and nothing else is
            // ticked, OK is disabled.
            Assert.True(ok.Enabled);
            Find<CheckBox>(form, "chkBoxSaveOnPc").Checked = false;
            Assert.False(ok.Enabled);
        }
    }
}
