using System;

namespace AlneVan.ProfileExplorerControl
{
    public class ProfileInfoEventArgs : EventArgs
    {
    }
}
