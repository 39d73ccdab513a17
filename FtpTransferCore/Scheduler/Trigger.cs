/*
 * Base of the Daily, Weekly and OneTime triggers: a start time plus optional expiry, repetition
 * and execution time limit, each paired with an Enable flag.
 */
using System;

namespace Scheduler
{
    public abstract class Trigger
    {
        public DateTime StartDateTime { get; set; }
        public DateTime ExpireDateTime { get; set; }
        public bool EnableExpireDate { get; set; }
        public bool EnableRepeat { get; set; }
        public int RepeatEveryNMinute { get; set; }
        public TimeSpan RepetitionDuration { get; set; }
        public bool EnableExecutionTimeLimit { get; set; }
        public TimeSpan ExecutionTimeLimit { get; set; }
    }
}
