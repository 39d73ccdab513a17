namespace AlneVan.FileExplorerControl.BannerMessageControl
{
    /// <summary>
    /// A message shown in the explorer's banner: Text is the headline, LinkText the cause shown as a
    /// link. BannerMessageControl calls OnLinkClicked when the link is clicked.
    /// </summary>
    public abstract class BannerMessage
    {
        public string Text { get; set; }

        public string LinkText { get; set; }

        public virtual void OnLinkClicked()
        {
        }
    }
}
