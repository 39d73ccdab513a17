namespace AfmDatabaseLayer
{
    public class ApplicationSettings : IApplicationSettings
    {
        public bool ShowPassword { get; set; }
        public GeneralConnectionSettings GeneralConnectionSettings { get; } = new GeneralConnectionSettings();
    }
}
