/*
 * Contract wrapping one server's replaceable FTP connection settings.
 */
using FtpTransferCore.ClientSettings;

namespace TransferProfiles
{
    public interface IFtpConnectionSettingsEx
    {
        FtpConnectionSettings FtpConnectionSettings { get; set; }
    }
}
