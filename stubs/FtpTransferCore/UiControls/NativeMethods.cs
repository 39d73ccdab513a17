// Stand-in for the product's native calls. FlashWindow would call the Windows FlashWindowEx to flash the window's
// taskbar button; there is no such call here, so it does nothing.
using System.Windows;

namespace FtpTransferCore.UiControls
{
    public static class NativeMethods
    {
        public static void FlashWindow(Window window, uint count)
        {
        }
    }
}
