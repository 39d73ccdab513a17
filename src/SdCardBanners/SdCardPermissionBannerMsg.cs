/*
 * Banner asking the user to grant storage permissions, with a steps link. A click is forwarded to
 * handlers added through AddLinkClicked, and does nothing if none are registered.
 */
using System;
using AlneVan.FileExplorerControl.BannerMessageControl;
using AlneVan.StringResources;

namespace SdCardBanners
{
    class SdCardPermissionBannerMsg : BannerMessage
    {
        /// <summary>
        /// Handlers are combined into one multicast delegate. A handler added twice runs twice, and
        /// each RemoveLinkClicked call removes one occurrence.
        /// </summary>
        private EventHandler linkClicked;

        public SdCardPermissionBannerMsg()
        {
            Text = Strings.GiveStoragePermissions;
            LinkText = Strings.Steps;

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
            // Copying the delegate to a local before the null check keeps the call valid even if
            // the last handler is removed in between.
            EventHandler handler = linkClicked;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}
