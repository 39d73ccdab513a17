/*
 * Sender and recipient addresses for emailing a transfer report.
 */
namespace TransferProfiles
{
    public class EmailSettings : IEmailSettings
    {
        public string From { get; set; }
        public string To { get; set; }
    }
}
