/*
 * Data-connection mode that SetFtpMode applies to FTP and FTPS clients.
 */
namespace FtpTransferCore.FtpComponentContract.Enums
{
    public enum FtpMode
    {
        Passive,
        Active
    }
}
