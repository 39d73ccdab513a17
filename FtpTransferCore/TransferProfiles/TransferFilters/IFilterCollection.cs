using System.Collections.Generic;

namespace TransferProfiles.TransferFilters
{
    public interface IFilterCollection
    {
        /// <summary>File-name patterns of the files to transfer.</summary>
        IList<string> IncludePatterns { get; }

        /// <summary>File-name patterns of the files to leave out.</summary>
        IList<string> ExcludePatterns { get; }
    }
}
