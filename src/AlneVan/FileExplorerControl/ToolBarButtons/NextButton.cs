using System.Windows.Controls;

public class NextButton : Button
{
    public NextButton()
    {
        Content = "\u2192";
    }
}
