namespace AlneVan
{
    /// <summary>
    /// Help guide topics opened by the dialogs.
    /// </summary>
    public static class ManualPaths
    {
        public const string ScheduleFileTransfer = "schedules/schedule-file-transfer.html";
    }
}
