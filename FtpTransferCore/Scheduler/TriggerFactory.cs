/*
 * Shared builder of Daily, Weekly and OneTime triggers. Each is stamped with the local time at the
 * moment of the call, and every other Trigger property keeps its default value.
 */
using System;

namespace Scheduler
{
    /// <summary>
    /// Builds triggers that start now, with no expiry, repeat or execution time limit.
    /// </summary>
    public sealed class TriggerFactory
    {
        public static readonly TriggerFactory Instance = new TriggerFactory();

        private TriggerFactory()
        {
        }

        public Trigger GetDailyTrigger(short recurEveryNDays)
        {
            return new Daily { StartDateTime = DateTime.Now, RecurEveryNDays = recurEveryNDays };
        }

        /// <summary>
        /// Weekdays may combine flags, for example Monday | Friday.
        /// </summary>
        public Trigger GetWeeklyTrigger(Weekdays weekdays, short recurEveryNWeeks)
        {
            return new Weekly { StartDateTime = DateTime.Now, Weekdays = weekdays, RecurEveryNWeeks = recurEveryNWeeks };
        }

        public Trigger GetOnetimeTrigger()
        {
            return new OneTime { StartDateTime = DateTime.Now };
        }
    }
}
