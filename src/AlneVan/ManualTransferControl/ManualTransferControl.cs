using System.Windows.Controls;

namespace AlneVan.ManualTransferControl
{
    /// <summary>
    /// Hosts a manual transfer inside a TabItemEx; the TransferQueue finds its tab through it.
    /// </summary>
    public class ManualTransferControl : UserControl
    {
    }
}
