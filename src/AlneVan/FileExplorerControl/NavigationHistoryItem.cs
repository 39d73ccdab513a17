namespace AlneVan.FileExplorerControl
{
    /// <summary>
    /// A visited folder in the toolbar's history menu, which shows it by its path.
    /// </summary>
    public class NavigationHistoryItem
    {
        public NavigationHistoryItem(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }

        public override string ToString()
        {
            return Path;
        }
    }
}
