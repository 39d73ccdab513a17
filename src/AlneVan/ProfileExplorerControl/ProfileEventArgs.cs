using System;

namespace AlneVan.ProfileExplorerControl
{
    public class ProfileEventArgs : EventArgs
    {
    }
}
