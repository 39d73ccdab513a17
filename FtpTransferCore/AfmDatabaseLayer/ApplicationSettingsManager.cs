/*
 * Singleton that owns the single settings object for the process. The settings are created when
 * the static Instance field is initialised, and no setter exists, so every caller shares and edits
 * the same object.
 */
namespace AfmDatabaseLayer
{
    /// <summary>
    /// Holds the application-wide settings for the whole process.
    /// </summary>
    public sealed class ApplicationSettingsManager
    {
        public static readonly ApplicationSettingsManager Instance = new ApplicationSettingsManager();

        private readonly IApplicationSettings _applicationSettings = new ApplicationSettings();

        private ApplicationSettingsManager()
        {
        }

        public IApplicationSettings ApplicationSettings { get { return _applicationSettings; } }
    }
}
