/*
 * Banner asking the user to update Android. Clicking its link opens a support page chosen from the
 * current culture's two-letter language code.
 */
using System.Diagnostics;
using System.Globalization;
using AlneVan.FileExplorerControl.BannerMessageControl;
using AlneVan.StringResources;

namespace AndroidUpdateBanners
{
    class UpdateAndroidVersionBannerMsg : BannerMessage
    {
        public UpdateAndroidVersionBannerMsg()
        {
            Text = Strings.UpdateAndroidVersionAfter6;
            LinkText = Strings.UpdateAndroidVersiokAfter6Steps;

        }

        public override void OnLinkClicked()
        {
            // Passes the address to Process.Start, which hands it to the shell to open.
            Process.Start(GetSettingsPage());
        }

        private static string GetSettingsPage()
        {
            // Uses the language part only, so fr-CA and fr-FR both match "fr". Each listed case
            // and the default return the same address.
            switch (CultureInfo.CurrentCulture.TwoLetterISOLanguageName)
            {
                case "fr":
                    return "http://support.example/disable-wi-fi.html";

                case "th":
                    return "http://support.example/disable-wi-fi.html";

                case "it":
                    return "http://support.example/disable-wi-fi.html";

                case "pl":
                    return "http://support.example/disable-wi-fi.html";

                default:
                    return "http://support.example/disable-wi-fi.html";
            }
        }
    }
}
