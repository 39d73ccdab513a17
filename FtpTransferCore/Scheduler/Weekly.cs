/*
 * Trigger for chosen weekdays, recurring every given number of weeks.
 */
namespace Scheduler
{
    public class Weekly : Trigger
    {
        public Weekdays Weekdays { get; set; }
        public short RecurEveryNWeeks { get; set; }
    }
}
