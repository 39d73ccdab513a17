namespace AlneVan.FileExplorerControl
{
    /// <summary>
    /// The keys the file list sorts by. Each name is also the name of the item property sorted on.
    /// </summary>
    public enum SortBy
    {
        Name,
        Modified,
        Type,
        Size,
        Attributes
    }
}
