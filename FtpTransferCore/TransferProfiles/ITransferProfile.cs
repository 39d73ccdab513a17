using System;

namespace TransferProfiles
{
    public interface ITransferProfile
    {
        Guid ProfileGuid { get; }
        /// <summary>
        /// The name the profile's tab shows.
        /// </summary>
        string ProfileName { get; }
        /// <summary>
        /// The kind of connection the profile uses, shown in its tab's tooltip.
        /// </summary>
        string ConnectionType { get; }
    }
}
