using System.Windows.Controls;

namespace AlneVan.TransferQueueControl.ExtendedButtons
{
    public class CommandButton : Button
    {
    }
}
