/*
 * Holds the process-wide user settings: the show-password choice and one connection-settings
 * object that is created with it and never replaced.
 */
namespace AfmDatabaseLayer
{
    public class ApplicationSettings : IApplicationSettings
    {
        private readonly GeneralConnectionSettings _generalConnectionSettings = new GeneralConnectionSettings();

        public bool ShowPassword { get; set; }
        public GeneralConnectionSettings GeneralConnectionSettings { get { return _generalConnectionSettings; } }
    }
}
