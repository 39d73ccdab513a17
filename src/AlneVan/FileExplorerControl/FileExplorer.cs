using System.Windows;
using System.Windows.Controls;

namespace AlneVan.FileExplorerControl
{
    /// <summary>
    /// A file list with a banner above it. The banner starts hidden; the owner sets its Message and
    /// shows it while connecting, on a problem, or for an empty folder.
    /// </summary>
    public class FileExplorer : UserControl
    {
        public FileExplorer()
        {
            BannerMessageCtrl = new BannerMessageControl.BannerMessageControl { Visibility = Visibility.Collapsed };
            FileExplorerListView = new FileExplorerListView();
            DockPanel.SetDock(BannerMessageCtrl, Dock.Top);

            var panel = new DockPanel();
            panel.Children.Add(BannerMessageCtrl);
            panel.Children.Add(FileExplorerListView);
            Content = panel;
        }

        public BannerMessageControl.BannerMessageControl BannerMessageCtrl { get; private set; }

        public FileExplorerListView FileExplorerListView { get; private set; }

        /// <summary>
        /// True when the explorer shows this computer's files rather than a server's or a phone's.
        /// </summary>
        public bool IsLocal { get; set; }
    }
}
