/*
 * Contract for the sender and recipient addresses of an emailed report.
 */
namespace TransferProfiles
{
    public interface IEmailSettings
    {
        string From { get; set; }
        string To { get; set; }
    }
}
