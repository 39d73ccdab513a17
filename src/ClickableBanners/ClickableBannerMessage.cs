/*
 * Banner that begins with empty text and link text. Clicking the link notifies every handler
 * registered through AddLinkClicked and not yet removed.
 */
using System;
using AlneVan.FileExplorerControl.BannerMessageControl;

namespace ClickableBanners
{
    class ClickableBannerMessage : BannerMessage
    {
        /// <summary>
        /// A multicast delegate: adding the same handler twice makes it run twice per click, and
        /// each removal drops one occurrence.
        /// </summary>
        private EventHandler linkClicked;

        public ClickableBannerMessage()
        {
            Text = "";
            LinkText = "";
        }

        public void AddLinkClicked(EventHandler handler)
        {
            linkClicked += handler;
        }

        public void RemoveLinkClicked(EventHandler handler)
        {
            linkClicked -= handler;
        }

        public override void OnLinkClicked()
        {
            RaiseLinkClickedEvent();
        }

        private void RaiseLinkClickedEvent()
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot make the call fail.
            EventHandler handler = linkClicked;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}
