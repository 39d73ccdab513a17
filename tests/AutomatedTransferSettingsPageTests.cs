/*
 * Drives the automated transfer settings wizard page inside a shown form and checks what it
 * reports back. A shared helper gives the page a local left side and an FTP right side before
 * showing it, so each side has a working folder. One test ticks rules in the page's controls and
 * reads the result through GetPageData. The other builds the page from ready page data and checks
 * that ValidatePage flags a missing move folder.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AlneVan.ConnectionProfile.ComboBoxes;
using AlneVan.ConnectionProfile.CreateProfileWizard;
using AlneVan.StringResources;
using DSUtilities.Templates.Wizard;
using FtpTransferCore.ClientSettings;
using FtpTransferCore.TransferRequest;
using TransferProfiles;
using Xunit;

/// <summary>
/// The test class is its own page navigator, so each page is built with this as its navigator.
/// </summary>
public class AutomatedTransferSettingsPageTests : IPageNavigator
{
    // Shows the page in a form, as the wizard does, after giving it its two sides.
    private static Form Host(AutomatedTransferSettingsPage page)
    {
        // The left working directory is the temp folder, and the first test expects it back as the
        // left move location.
        page.LeftClientSettings = new LocalClientSettings { CurrentWorkingDirectory = Path.GetTempPath() };
        page.RightClientSettings = new FtpClientSettings { ClientName = "127.0.0.1", CurrentWorkingDirectory = "/" };
        var form = new Form();
        form.Controls.Add(page);
        form.Show();
        // The caller disposes the returned form, which also disposes the page added to it.
        return form;
    }

    [Fact]
    public void TickedRulesComeBackAsPageData()
    {
        var page = new AutomatedTransferSettingsPage(this);
        using (Host(page))
        {
            ((CheckBox)page.Controls["leftActionCheckBox"]).Checked = true;
            ((ActionAfterTransferComboBox)page.Controls["leftActionAfterTransferComboBox"]).SelectedItem = ActionAfterTransfer.Move;
            ((CheckBox)page.Controls["rightToLeftSyncCheckBox"]).Checked = true;
            Assert.False(page.Controls["deleteFilesFromLeftCheckBox"].Enabled);
            Assert.True(page.ValidatePage());
            var data = (AutomatedTransferSettingsPageData)page.GetPageData();
            // With the left action box and the right-to-left sync box both ticked, the page should
            // report a bidirectional rule. The left move location falls back to the left working
            // folder, and the untouched right side stays at no action.
            Assert.Equal(TransferRule.Bidirectional, data.AutomatedTransferSettings.TransferRule);
            Assert.Equal(ActionAfterTransfer.Move, data.AutomatedTransferSettings.ActionAfterTransferFromLeft);
            Assert.Equal(Path.GetTempPath(), data.AutomatedTransferSettings.LeftMoveLocation);
            Assert.Equal(ActionAfterTransfer.NoAction, data.AutomatedTransferSettings.ActionAfterTransferFromRight);
            Assert.Equal(FileConflictResolution.ResumeTransfer, data.FileConflictResolution);

            // Synchronize drops the actions and the conflict choices it does not allow.
            ((CheckBox)page.Controls["synchronizeCheckBox"]).Checked = true;
            data = (AutomatedTransferSettingsPageData)page.GetPageData();
            Assert.Equal(TransferRule.Synchronize, data.AutomatedTransferSettings.TransferRule);
            Assert.Equal(ActionAfterTransfer.NoAction, data.AutomatedTransferSettings.ActionAfterTransferFromLeft);
            Assert.Equal(FileConflictResolution.OverwriteIfNewer, data.FileConflictResolution);
        }
    }

    [Fact]
    public void ValidatePageRefusesMissingLocalMoveFolder()
    {
        // The page starts from data asking to move left files to a folder that does not exist.
        var page = new AutomatedTransferSettingsPage(this, new AutomatedTransferSettingsPageData
        {
            AutomatedTransferSettings = new AutomatedTransferSettings
            {
                TransferRule = TransferRule.LeftToRight,
                ActionAfterTransferFromLeft = ActionAfterTransfer.Move,
                LeftMoveLocation = "no-such-folder"
            }
        });
        using (Host(page))
        {
            Assert.False(page.ValidatePage());
            // errorProvider is private, so reflection reads it. The error is expected on the
            // btnDelLeft control.
            var errors = (ErrorProvider)page.GetType().GetField("errorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
            Assert.Equal(Strings.MoveFolderNotFound, errors.GetError(page.Controls["btnDelLeft"]));
        }
    }
}
