/*
 * Trigger with no settings of its own beyond the shared Trigger ones.
 */
namespace Scheduler
{
    public class OneTime : Trigger
    {
    }
}
