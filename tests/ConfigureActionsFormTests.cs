/*
 * Exercises the configure actions form and the wizard page button that opens it. Private controls
 * are read by reflection, and buttons are pressed by their text in the form's control area panel,
 * so renamed fields or changed captions break these tests. The first test shows that edits stay
 * off the caller's list until OK. The second shows that a schedule set to run while logged off
 * makes the page's button open one OK message box as the only modal dialog.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlneVan.ConnectionProfile.BeforeAfterTransferActions;
using AlneVan.ConnectionProfile.CreateProfileWizard;
using AlneVan.StringResources;
using DSUtilities.CustomMessageBox;
using DSUtilities.Templates.Wizard;
using FtpTransferCore.ClientSettings;
using TransferProfiles;
using TransferProfiles.BeforeAfterTransferActions;
using TransferProfiles.Schedules;
using Xunit;

public class ConfigureActionsFormTests : IPageNavigator
{
    private static T Field<T>(object owner, string name)
    {
        // GetField returns null for an unknown name, so a mistyped name ends in a
        // NullReferenceException rather than a clear assertion failure.
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    private static void Click(Control parent, string text)
    {
        // The panel is searched among the form's direct children only. Single fails if no button,
        // or more than one, has the text.
        parent.Controls.Find("pnlControlArea", false)[0].Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
    }

    [Fact]
    public void OkEditsTheGivenListInPlace()
    {
        var actions = new List<IActionToPerform> { new ActionToPerform { ProgramPath = "first" }, new ActionToPerform { ProgramPath = "second" } };
        using (var form = new ConfigureActionsForm(actions))
        {
            form.Show();
            var list = Field<ListBox>(form, "_actionsListBox");
            list.SelectedIndex = 1;
            Assert.Equal("second", Field<TextBox>(form, "_programTextBox").Text);
            Field<TextBox>(form, "_programTextBox").Text = "third";
            Field<CheckBox>(form, "_runBeforeCheckBox").Checked = true;
            Click(form, Strings.Edit);
            list.SelectedIndex = 0;
            Click(form, Strings.Remove);
            // After Edit and Remove, the form holds only third with run-before. The caller's list
            // still reads second at index 1, because nothing is written back before OK.
            Assert.Equal("second", actions[1].ProgramPath);

            ((Button)form.AcceptButton).PerformClick();
            // OK rewrites the given list to the form's single remaining action.
            IActionToPerform action = Assert.Single(actions);
            Assert.Equal("third", action.ProgramPath);
            Assert.True(action.IsToRunBeforeTransfer);
        }
    }

    [Fact]
    public void PageRefusesActionsWhileAScheduleRunsLoggedOff()
    {
        var page = new AutomatedTransferSettingsPage(this, new AutomatedTransferSettingsPageData
        {
            AutomatedTransferSettings = new AutomatedTransferSettings(),
            Schedules = new List<ITransferSchedule> { new WindowsTaskSchedule { RunEvenIfNotLoggedOn = true } }
        })
        {
            LeftClientSettings = new LocalClientSettings(),
            RightClientSettings = new LocalClientSettings()
        };
        var shown = new List<Form>();
        using (var host = new Form { Controls = { page } })
        using (var timer = new Timer { Interval = 100 })
        {
            host.Show();
            // The message box is modal: the timer records and closes whatever dialog opens.
            timer.Tick += (sender, e) =>
            {
                // The Forms timer ticks on the UI thread through the modal dialog's message loop.
                // ToList copies the open forms first, because closing a form changes that
                // collection.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    shown.Add(dialog);
                    dialog.Close();
                }
            };
            // PerformClick returns only once the modal dialog has closed, so the timer must be
            // running before the click.
            timer.Start();
            ((Button)page.Controls["btnShowActionToPerform"]).PerformClick();
        }
        Assert.IsType<OkMsgBox>(Assert.Single(shown));
    }
}
