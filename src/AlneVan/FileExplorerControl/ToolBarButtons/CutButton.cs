using System.Windows.Controls;

public class CutButton : Button
{
    public CutButton()
    {
        Content = "\u2702";
    }
}
