/*
 * Checks that the move location dialog turns a folder name relative to the local working directory
 * into a full path when OK is pressed.
 */
using System.IO;
using System.Windows.Forms;
using AlneVan.ConnectionProfile.CreateProfileWizard;
using FtpTransferCore.ClientSettings;
using Xunit;

public class ConfigureMoveLocationDialogTests
{
    [Fact]
    public void OkTurnsRelativeLocalFolderIntoAbsolutePath()
    {
        // A random folder under temp keeps runs apart. The moved folder is created so the relative
        // name points at a real folder, and finally deletes everything even if an assertion fails.
        string start = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(Path.Combine(start, "moved"));
        try
        {
            using (var dialog = new ConfigureMoveLocationDialog(new LocalClientSettings { CurrentWorkingDirectory = start }, "moved"))
            {
                dialog.Show();
                ((Button)dialog.Controls.Find("OkBtn", true)[0]).PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(Path.Combine(start, "moved"), dialog.MoveLocation);
            }
        }
        finally
        {
            Directory.Delete(start, true);
        }
    }
}
