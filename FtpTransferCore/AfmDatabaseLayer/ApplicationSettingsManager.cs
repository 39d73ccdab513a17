namespace AfmDatabaseLayer
{
    /// <summary>
    /// Holds the application-wide settings for the whole process.
    /// </summary>
    public sealed class ApplicationSettingsManager
    {
        public static ApplicationSettingsManager Instance { get; } = new ApplicationSettingsManager();

        private ApplicationSettingsManager()
        {
        }

        public IApplicationSettings ApplicationSettings { get; } = new ApplicationSettings();
    }
}
