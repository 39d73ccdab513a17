/*
 * Checks schedule name handling: with Nightly and Nightly (1) taken, Nightly counts as a clash and
 * the next free name is Nightly (2).
 */
using System.Linq;
using AfmDatabaseLayer;
using TransferProfiles.Schedules;
using Xunit;

public class SchedulerTests
{
    [Fact]
    public void UniqueScheduleNameSkipsTakenNames()
    {
        var schedules = new[] { "Nightly", "Nightly (1)" }.Select(n => new WindowsTaskSchedule { Name = n }).ToList();
        Assert.True(ProfileManager.Instance.IsScheduleWithSameNameExists("Nightly", schedules));
        Assert.Equal("Nightly (2)", ProfileManager.Instance.GetUniqueScheduleName("Nightly", schedules));
    }
}
