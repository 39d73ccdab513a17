using System.Windows.Controls.Primitives;

namespace AlneVan.TransferQueueControl.ExtendedButtons
{
    public class RepeatCommandButton : RepeatButton
    {
    }
}
