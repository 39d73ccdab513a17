namespace FtpTransferCore.ClientSettings
{
    /// <summary>
    /// The folders of this PC.
    /// </summary>
    public class LocalClientSettings : IClientSettings
    {
        public string CurrentWorkingDirectory { get; set; }
        public string ClientName { get; set; }
    }
}
