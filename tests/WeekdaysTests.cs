using Scheduler;
using Xunit;

public class WeekdaysTests
{
    [Fact]
    public void CombinedDaysKeepEachDay()
    {
        var days = Weekdays.Monday | Weekdays.Friday;
        Assert.True(days.HasFlag(Weekdays.Friday));
        Assert.False(days.HasFlag(Weekdays.Sunday));
    }
}
