/*
 * Copies the given rules into an observable list shown as a two-column list view, so editing never
 * touches the caller's list. WpfDialog.EditableList wires Add, Edit and Remove to that copy, with
 * ReadRule building each new rule from the two text boxes. Selecting a rule fills the boxes, so
 * Edit starts from the selected values. GetRenameFileSettings is meant to be read after the dialog
 * closes, once DialogResult is set.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using AlneVan.StringResources;
using TransferProfiles.RenameFile;

namespace AlneVan.ConnectionProfile.RenameFileRules
{
    /// <summary>
    /// Edits the rename rules: which files a rule applies to and the name they get. The rules given
    /// stay unchanged; GetRenameFileSettings returns the edited rules after OK, and the given ones
    /// otherwise.
    /// </summary>
    public class RenameFilesDialog : Window
    {
        private readonly IList<IRenameFileSettings> _renameFileSettings;
        private readonly ObservableCollection<IRenameFileSettings> _rules;
        private readonly ListView _rulesListView;
        private readonly TextBox _fileNamePatternTextBox = new TextBox();
        private readonly TextBox _newNameTextBox = new TextBox();

        public RenameFilesDialog(IList<IRenameFileSettings> renameFileSettings)
        {
            _renameFileSettings = renameFileSettings;
            // The caller's list is kept separately so that it can still be returned unchanged
            // after Cancel.
            _rules = new ObservableCollection<IRenameFileSettings>(renameFileSettings);
            GridView columns = new GridView();
            columns.Columns.Add(new GridViewColumn { Header = Strings.FilesMatching, DisplayMemberBinding = new Binding("FileNamePattern"), Width = 150 });
            columns.Columns.Add(new GridViewColumn { Header = Strings.NewName, DisplayMemberBinding = new Binding("NewName"), Width = 150 });
            _rulesListView = new ListView { ItemsSource = _rules, View = columns };
            _rulesListView.SelectionChanged += RulesListView_SelectionChanged;
            Title = Strings.RenameRules;
            WpfDialog.SetContent(this, true,
                WpfDialog.EditableList(Strings.RenameRules, _rulesListView, _rules, ReadRule),
                WpfDialog.Field(Strings.FilesMatching, _fileNamePatternTextBox),
                WpfDialog.Field(Strings.NewName, _newNameTextBox));
        }

        public IList<IRenameFileSettings> GetRenameFileSettings()
        {
            // A new list is returned so that the result no longer depends on _rules.
            return DialogResult == true ? new List<IRenameFileSettings>(_rules) : _renameFileSettings;
        }

        private IRenameFileSettings ReadRule()
        {
            // Both texts are trimmed, so " *.txt " is stored as "*.txt"; empty boxes give a rule
            // with empty strings, which Add still appends.
            return new RenameFileSettings
            {
                FileNamePattern = _fileNamePatternTextBox.Text.Trim(),
                NewName = _newNameTextBox.Text.Trim()
            };
        }

        private void RulesListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            IRenameFileSettings rule = _rulesListView.SelectedItem as IRenameFileSettings;
            // SelectedItem is null after Remove or a cleared selection; the boxes then keep their
            // last text.
            if (rule != null)
            {
                _fileNamePatternTextBox.Text = rule.FileNamePattern;
                _newNameTextBox.Text = rule.NewName;
            }
        }
    }
}
