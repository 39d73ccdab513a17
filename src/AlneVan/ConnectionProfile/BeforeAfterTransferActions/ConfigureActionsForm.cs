/*
 * Keeps a working copy of the given actions, and the list box holds one description per entry in
 * the same order, so a list-box index is also an index into the copy. Selecting an entry loads it
 * into the three edit fields. Add appends what the fields hold, Edit replaces the selected entry
 * and Remove deletes it. Each of these changes the copy and the list box together, which keeps the
 * two in step.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AlneVan.ConnectionProfile.CreateProfileWizard;
using AlneVan.StringResources;
using DSUtilities.Templates;
using TransferProfiles.BeforeAfterTransferActions;

namespace AlneVan.ConnectionProfile.BeforeAfterTransferActions
{
    /// <summary>
    /// Edits the programs run before or after the transfer. The list given is changed in place on
    /// OK; Cancel leaves it as it was.
    /// </summary>
    public class ConfigureActionsForm : ThemedFormTemplate
    {
        private readonly IList<IActionToPerform> _actions;
        private readonly List<IActionToPerform> _editedActions;
        private readonly ListBox _actionsListBox;
        private readonly TextBox _programTextBox;
        private readonly TextBox _argumentsTextBox;
        private readonly CheckBox _runBeforeCheckBox;

        public ConfigureActionsForm(IList<IActionToPerform> actions)
        {
            _actions = actions;
            // A new list over the same action objects, so adding or removing here leaves the given
            // list untouched until SaveActions.
            _editedActions = new List<IActionToPerform>(actions);
            Text = lblHeading.Text = Strings.ActionsToPerform;
            _actionsListBox = new ListBox { Bounds = new Rectangle(12, 40, 368, 100) };
            pnlControlArea.Controls.Add(_actionsListBox);
            foreach (IActionToPerform action in actions)
            {
                _actionsListBox.Items.Add(Describe(action));
            }
            _actionsListBox.SelectedIndexChanged += (sender, e) => ShowSelectedAction();
            // Each row is placed below the lowest control so far, so the fields land under the
            // list box in the order they are added.
            _programTextBox = FormRows.Add(pnlControlArea, Strings.Program, new TextBox());
            _argumentsTextBox = FormRows.Add(pnlControlArea, Strings.Arguments, new TextBox());
            _runBeforeCheckBox = FormRows.Add(pnlControlArea, string.Empty, new CheckBox { Text = Strings.RunBeforeTransfer });
            // The three buttons share one row 6 pixels below the checkbox row, at lefts 120, 205
            // and 290.
            int top = FormRows.Bottom(pnlControlArea) + 6;
            AddButton(Strings.Add, 120, top).Click += (sender, e) => AddAction();
            AddButton(Strings.Edit, 205, top).Click += (sender, e) => EditAction();
            AddButton(Strings.Remove, 290, top).Click += (sender, e) => RemoveAction();
            // SaveActions is attached to the Click of the OK button, whose DialogResult also
            // closes the form. The handler runs before the modal form actually closes, so the
            // given list is filled first.
            FormRows.AddOkCancel(this, pnlControlArea, pnlCommandArea).Click += (sender, e) => SaveActions();
        }

        private Button AddButton(string text, int left, int top)
        {
            Button button = new Button { Text = text, Location = new Point(left, top) };
            pnlControlArea.Controls.Add(button);
            return button;
        }

        private static string Describe(IActionToPerform action)
        {
            // Example: program path "backup.exe", arguments "-q" and the before flag set show as
            // "backup.exe -q (" followed by the BeforeTransfer text and ")". Empty arguments leave
            // two spaces.
            return string.Format("{0} {1} ({2})", action.ProgramPath, action.Arguments,
                action.IsToRunBeforeTransfer ? Strings.BeforeTransfer : Strings.AfterTransfer);
        }

        private IActionToPerform ReadAction()
        {
            // Path and arguments are trimmed but not checked, so Add can store an action with an
            // empty program path.
            return new ActionToPerform
            {
                ProgramPath = _programTextBox.Text.Trim(),
                Arguments = _argumentsTextBox.Text.Trim(),
                IsToRunBeforeTransfer = _runBeforeCheckBox.Checked
            };
        }

        private void ShowSelectedAction()
        {
            int index = _actionsListBox.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected; the fields then keep whatever text
            // they last held.
            if (index < 0)
            {
                return;
            }
            _programTextBox.Text = _editedActions[index].ProgramPath;
            _argumentsTextBox.Text = _editedActions[index].Arguments;
            _runBeforeCheckBox.Checked = _editedActions[index].IsToRunBeforeTransfer;
        }

        private void AddAction()
        {
            IActionToPerform action = ReadAction();
            _editedActions.Add(action);
            // Adding does not change the selection, so a later Edit still targets the previously
            // selected entry.
            _actionsListBox.Items.Add(Describe(action));
        }

        /// <summary>
        /// Puts a new action in place of the selected one, so the given actions stay unchanged
        /// until OK.
        /// </summary>
        private void EditAction()
        {
            int index = _actionsListBox.SelectedIndex;
            if (index < 0)
            {
                return;
            }
            _editedActions[index] = ReadAction();
            _actionsListBox.Items[index] = Describe(_editedActions[index]);
        }

        private void RemoveAction()
        {
            int index = _actionsListBox.SelectedIndex;
            if (index < 0)
            {
                return;
            }
            // The copy and the list box are shortened at the same index, so the entries after it
            // still line up.
            _editedActions.RemoveAt(index);
            _actionsListBox.Items.RemoveAt(index);
        }

        private void SaveActions()
        {
            // Clearing and refilling keeps the caller's list object, so every holder of that list
            // sees the edited actions.
            _actions.Clear();
            foreach (IActionToPerform action in _editedActions)
            {
                _actions.Add(action);
            }
        }
    }
}
