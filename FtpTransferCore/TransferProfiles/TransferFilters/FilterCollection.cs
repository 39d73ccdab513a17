/*
 * Holds a profile's include and exclude file-name patterns in two lists created with the object.
 * The properties have no setters, so callers edit the lists in place rather than replacing them.
 */
using System.Collections.Generic;

namespace TransferProfiles.TransferFilters
{
    public class FilterCollection : IFilterCollection
    {
        private readonly IList<string> _includePatterns = new List<string>();
        private readonly IList<string> _excludePatterns = new List<string>();

        public IList<string> IncludePatterns { get { return _includePatterns; } }
        public IList<string> ExcludePatterns { get { return _excludePatterns; } }
    }
}
