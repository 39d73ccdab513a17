using System.Linq;
using AfmDatabaseLayer;
using Scheduler;
using TransferProfiles.Schedules;
using Xunit;

public class SchedulerTests
{
    [Fact]
    public void FactoryBuildsEachTriggerWithPlainDefaults()
    {
        var daily = Assert.IsType<Daily>(TriggerFactory.Instance.GetDailyTrigger(3));
        var weekly = Assert.IsType<Weekly>(TriggerFactory.Instance.GetWeeklyTrigger(Weekdays.Friday, 1));
        var once = Assert.IsType<OneTime>(TriggerFactory.Instance.GetOnetimeTrigger());
        Assert.Equal(3, daily.RecurEveryNDays);
        Assert.Equal(Weekdays.Friday, weekly.Weekdays);
        Assert.Equal(1, weekly.RecurEveryNWeeks);
        Assert.False(once.EnableRepeat || once.EnableExpireDate || once.EnableExecutionTimeLimit);
    }

    [Fact]
    public void UniqueScheduleNameSkipsTakenNames()
    {
        var schedules = new[] { "Nightly", "Nightly (1)" }.Select(n => new WindowsTaskSchedule { Name = n }).ToList();
        Assert.True(ProfileManager.Instance.IsScheduleWithSameNameExists("Nightly", schedules));
        Assert.Equal("Nightly (2)", ProfileManager.Instance.GetUniqueScheduleName("Nightly", schedules));
    }

    [Fact]
    public void CombinedWeekdaysYieldEachChosenDayAsTheWeeklyPageReadsThem()
    {
        var days = Weekdays.Monday | Weekdays.Friday;
        var chosen = System.Enum.GetValues(typeof(Weekdays)).Cast<Weekdays>().Where(d => d != 0 && days.HasFlag(d)).ToArray();
        Assert.Equal(new[] { Weekdays.Monday, Weekdays.Friday }, chosen);
        Assert.NotEqual(Weekdays.None, days & ~Weekdays.Monday);
    }
}
