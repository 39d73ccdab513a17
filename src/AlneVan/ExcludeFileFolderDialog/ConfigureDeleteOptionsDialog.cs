using System.Windows;
using System.Windows.Controls;
using AlneVan.ConnectionProfile;
using AlneVan.StringResources;
using TransferProfiles.DeleteOptions;

namespace AlneVan.ExcludeFileFolderDialog
{
    /// <summary>
    /// Edits the options of deleting the files after the transfer. The settings given stay
    /// unchanged; GetDeleteOptionSettings returns the edited ones.
    /// </summary>
    public class ConfigureDeleteOptionsDialog : Window
    {
        private readonly CheckBox _deleteEmptyFoldersCheckBox;

        public ConfigureDeleteOptionsDialog(IDeleteOptionSettings deleteOptionSettings)
        {
            _deleteEmptyFoldersCheckBox = new CheckBox
            {
                Content = Strings.DeleteEmptyFolders,
                IsChecked = deleteOptionSettings.IsToDeleteEmptyFolders,
                Margin = new Thickness(4)
            };
            Title = Strings.DeleteOptions;
            WpfDialog.SetContent(this, true, _deleteEmptyFoldersCheckBox);
        }

        public IDeleteOptionSettings GetDeleteOptionSettings()
        {
            return new DeleteOptionSettings { IsToDeleteEmptyFolders = _deleteEmptyFoldersCheckBox.IsChecked == true };
        }
    }
}
