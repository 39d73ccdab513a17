namespace AlneVan
{
    /// <summary>
    /// Drag data format that tells where dragged items come from.
    /// </summary>
    public enum ItemsSource
    {
        TransferTabControl
    }
}
