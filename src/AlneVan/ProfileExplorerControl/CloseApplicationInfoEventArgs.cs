using System;

namespace AlneVan.ProfileExplorerControl
{
    public class CloseApplicationInfoEventArgs : EventArgs
    {
    }
}
