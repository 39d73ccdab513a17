using System.Windows.Controls;

public class MyComputerButton : Button
{
    public MyComputerButton()
    {
        Content = "\u2302";
    }
}
