using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using AlneVan.StringResources;
using FtpTransferCore.ClientSettings;
using FtpTransferCore.UiControls;
using TransferProfiles.TransferFilters;

namespace AlneVan.ConnectionProfile.Filters
{
    /// <summary>
    /// Edits the file-name patterns of the files to transfer and of the files to leave out. The
    /// filters given stay unchanged; on OK, FilterCollection holds the edited ones.
    /// </summary>
    public class ConfigureFilters : Window
    {
        private readonly ObservableCollection<string> _includePatterns;
        private readonly ObservableCollection<string> _excludePatterns;

        public event EventHandler<ShowProxySettingsDialogRequestedEventArgs> ShowProxySettingsDialogRequested;

        public ConfigureFilters(IFilterCollection filterCollection)
        {
            _includePatterns = new ObservableCollection<string>(filterCollection.IncludePatterns);
            _excludePatterns = new ObservableCollection<string>(filterCollection.ExcludePatterns);
            Title = Strings.Filters;
            WpfDialog.SetContent(this, true,
                PatternList(Strings.IncludeFilesMatching, _includePatterns),
                PatternList(Strings.ExcludeFilesMatching, _excludePatterns));
        }

        public IClientSettings LeftClientSettings { get; set; }

        public IClientSettings RightClientSettings { get; set; }

        public IFilterCollection FilterCollection
        {
            get
            {
                FilterCollection filters = new FilterCollection();
                foreach (string pattern in _includePatterns)
                {
                    filters.IncludePatterns.Add(pattern);
                }
                foreach (string pattern in _excludePatterns)
                {
                    filters.ExcludePatterns.Add(pattern);
                }
                return filters;
            }
        }

        /// <summary>
        /// A list of patterns with a box for the pattern to add, or to put in place of the one
        /// selected.
        /// </summary>
        private static UIElement PatternList(string caption, ObservableCollection<string> patterns)
        {
            ListBox list = new ListBox { ItemsSource = patterns };
            TextBox pattern = new TextBox();
            list.SelectionChanged += (sender, e) => pattern.Text = list.SelectedItem as string ?? pattern.Text;
            return new StackPanel
            {
                Children =
                {
                    WpfDialog.EditableList(caption, list, patterns, () => pattern.Text.Trim()),
                    WpfDialog.Field(Strings.Pattern, pattern)
                }
            };
        }
    }
}
