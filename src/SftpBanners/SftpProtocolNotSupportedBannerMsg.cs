/*
 * Connection-failed banner, derived from SftpBannerMsg, whose link text says the FTP server does
 * not support the SFTP protocol. Link clicks are forwarded to handlers added through
 * AddLinkClicked.
 */
using System;
using AlneVan.FileExplorerControl.BannerMessageControl.FtpBannerMessages;
using AlneVan.StringResources;

namespace SftpBanners
{
    class SftpProtocolNotSupportedBannerMsg : SftpBannerMsg
    {
        /// <summary>
        /// Handlers are combined into one multicast delegate: a handler added twice fires twice per
        /// click, and each removal drops one occurrence.
        /// </summary>
        private EventHandler linkClicked;

        public SftpProtocolNotSupportedBannerMsg()
        {
            Text = Strings.ConnectionFailed;
            LinkText = Strings.SftpProtocolNotSupportedByFtpServer;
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
            EventHandler handler = linkClicked;
            // The null check on the local copy means a click with no registered handlers does
            // nothing instead of throwing.
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}
