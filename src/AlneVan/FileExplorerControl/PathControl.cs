using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Input;

namespace AlneVan.FileExplorerControl
{
    /// <summary>
    /// An editable path whose drop-down lists the recent paths. Enter asks to open the typed path.
    /// </summary>
    public class PathControl : UserControl
    {
        private readonly ComboBox _pathBox = new ComboBox { IsEditable = true };
        private readonly ObservableCollection<string> _recentPaths = new ObservableCollection<string>();

        public event EventHandler<OpenDirectoryRequestedEventArgs> OpenDirectoryRequested;

        public PathControl()
        {
            _pathBox.ItemsSource = _recentPaths;
            _pathBox.KeyDown += PathBox_KeyDown;
            Content = _pathBox;
        }

        public string CurrentPath
        {
            get { return _pathBox.Text; }
            set { _pathBox.Text = value; }
        }

        /// <summary>
        /// Completes the typed text from the recent paths.
        /// </summary>
        public bool IsAutoSuggestEnabled
        {
            set { _pathBox.IsTextSearchEnabled = value; }
        }

        /// <summary>
        /// Puts the path at the top of the recent paths, once. A listed path is moved, not removed:
        /// removing the selected item would clear the editable box's text.
        /// </summary>
        public void AddToRecentPaths(string path)
        {
            int index = _recentPaths.IndexOf(path);
            if (index < 0)
            {
                _recentPaths.Insert(0, path);
            }
            else
            {
                _recentPaths.Move(index, 0);
            }
        }

        private void PathBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Enter) return;

            var handler = OpenDirectoryRequested;
            if (handler != null) handler(this, new OpenDirectoryRequestedEventArgs(_pathBox.Text));
        }
    }
}
