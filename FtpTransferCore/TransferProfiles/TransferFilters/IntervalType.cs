namespace TransferProfiles.TransferFilters
{
    /// <summary>
    /// The weekly schedule page names the hour and minute units in the singular, the other pages
    /// in the plural: both names stand for one value.
    /// </summary>
    public enum IntervalType
    {
        Days,
        Hours,
        Minutes,
        Hour = Hours,
        Minute = Minutes
    }
}
