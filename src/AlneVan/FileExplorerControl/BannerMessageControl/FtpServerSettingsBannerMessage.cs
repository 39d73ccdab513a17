using System;

namespace AlneVan.FileExplorerControl.BannerMessageControl
{
    /// <summary>
    /// A banner whose link asks for the FTP server settings page. Like AutomatedTransferControl's
    /// event of the same name, the code that shows the banner passes the request on.
    /// </summary>
    public class FtpServerSettingsBannerMessage : BannerMessage
    {
        public event EventHandler ShowFtpServerSettingsPage;

        public override void OnLinkClicked()
        {
            var handler = ShowFtpServerSettingsPage;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}
