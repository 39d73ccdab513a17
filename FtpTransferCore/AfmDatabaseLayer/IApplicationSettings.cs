/*
 * Contract for the app settings; the connection settings object can't be replaced.
 */
namespace AfmDatabaseLayer
{
    public interface IApplicationSettings
    {
        bool ShowPassword { get; set; }
        GeneralConnectionSettings GeneralConnectionSettings { get; }
    }
}
