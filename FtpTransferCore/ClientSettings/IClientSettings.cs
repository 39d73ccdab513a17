namespace FtpTransferCore.ClientSettings
{
    /// <summary>
    /// One side of a transfer: where its files are and the name it is shown under.
    /// </summary>
    public interface IClientSettings
    {
        string CurrentWorkingDirectory { get; set; }
        string ClientName { get; set; }
    }
}
