/*
 * Banner whose single-line text comes straight from one resource string; its constructor sets no
 * link text.
 */
using AlneVan.StringResources;

namespace AlneVan.FileExplorerControl.BannerMessageControl.MobileBannerMessages
{
    public class SDCardNotFoundBannerMsg : BannerMessage
    {
        public SDCardNotFoundBannerMsg()
        {
            Text = Strings.SDCardMayNotBeAccessibleOnYourPhoneXiaomiOrMiOrHuaweiOrIsInUsbDebugging;
        }
    }
}
