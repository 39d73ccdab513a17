using System;

namespace AlneVan.FileExplorerControl
{
    public class OpenDirectoryRequestedEventArgs : EventArgs
    {
        public OpenDirectoryRequestedEventArgs(string selectedPath)
        {
            SelectedPath = selectedPath;
        }

        public string SelectedPath { get; private set; }
    }
}
