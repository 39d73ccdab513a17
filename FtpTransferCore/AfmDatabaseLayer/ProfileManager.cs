using System.Collections.Generic;
using System.Linq;
using TransferProfiles.Schedules;

namespace AfmDatabaseLayer
{
    public sealed class ProfileManager
    {
        public static readonly ProfileManager Instance = new ProfileManager();

        private ProfileManager()
        {
        }

        /// <summary>
        /// The comparison is ordinal, as the edit-schedule window's own rename check is.
        /// </summary>
        public bool IsScheduleWithSameNameExists(string scheduleName, IEnumerable<ITransferSchedule> schedules)
        {
            return schedules.Any(s => s.Name == scheduleName);
        }

        /// <summary>
        /// Returns the name itself when no schedule has it, otherwise the name followed by the
        /// first number, from 1 up, that gives a name no schedule has.
        /// </summary>
        public string GetUniqueScheduleName(string scheduleName, IEnumerable<ITransferSchedule> schedules)
        {
            string name = scheduleName;
            for (int i = 1; IsScheduleWithSameNameExists(name, schedules); i++)
            {
                name = string.Format("{0} ({1})", scheduleName, i);
            }
            return name;
        }
    }
}
