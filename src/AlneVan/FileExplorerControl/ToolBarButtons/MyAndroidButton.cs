using System;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

/// <summary>
/// Shows the icon of the phone storage that is open, the internal storage or the SD card (the same
/// images as the toolbar's phone storage menu).
/// </summary>
public class MyAndroidButton : Button
{
    public MyAndroidButton()
    {
        ShowInternalStorageIcon();
    }

    public void ShowInternalStorageIcon()
    {
        ShowIcon(74044);
    }

    public void ShowSdCardIcon()
    {
        ShowIcon(90736);
    }

    private void ShowIcon(int imageUriId)
    {
        var source = new BitmapImage(new Uri(LookupStrings.StringLookup.XgjuqgnGMU9(imageUriId), UriKind.Absolute));
        Content = new Image { Source = source, Height = 16, Width = 16 };
    }
}
