using System;

namespace FtpTransferCore.UiControls
{
    /// <summary>
    /// Asks the application to open its proxy settings.
    /// </summary>
    public class ShowProxySettingsDialogRequestedEventArgs : EventArgs
    {
    }
}
