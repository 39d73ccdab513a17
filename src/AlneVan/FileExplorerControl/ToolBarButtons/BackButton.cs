using System.Windows.Controls;

public class BackButton : Button
{
    public BackButton()
    {
        Content = "\u2190";
    }
}
