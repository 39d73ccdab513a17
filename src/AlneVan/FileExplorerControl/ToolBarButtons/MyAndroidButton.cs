using System;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

/// <summary>
/// Shows the icon of the phone storage that is open: Nuoni6H5dv the internal storage, okGnYO4Mbf
/// the SD card (the same images as the toolbar's phone storage menu).
/// </summary>
public class MyAndroidButton : Button
{
    public MyAndroidButton()
    {
        Nuoni6H5dv();
    }

    public void Nuoni6H5dv()
    {
        ShowIcon(74044);
    }

    public void okGnYO4Mbf()
    {
        ShowIcon(90736);
    }

    private void ShowIcon(int imageUriId)
    {
        var source = new BitmapImage(new Uri(LookupStrings.StringLookup.XgjuqgnGMU9(imageUriId), UriKind.Absolute));
        Content = new Image { Source = source, Height = 16, Width = 16 };
    }
}
