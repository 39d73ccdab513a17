using System.Windows.Controls;

public class UpButton : Button
{
    public UpButton()
    {
        Content = "\u2191";
    }
}
