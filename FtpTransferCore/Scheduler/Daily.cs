/*
 * Trigger that recurs every given number of days from its start.
 */
namespace Scheduler
{
    public class Daily : Trigger
    {
        public short RecurEveryNDays { get; set; }
    }
}
