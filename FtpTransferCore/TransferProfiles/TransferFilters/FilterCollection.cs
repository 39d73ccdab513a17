using System.Collections.Generic;

namespace TransferProfiles.TransferFilters
{
    public class FilterCollection : IFilterCollection
    {
        public IList<string> IncludePatterns { get; } = new List<string>();
        public IList<string> ExcludePatterns { get; } = new List<string>();
    }
}
