/*
 * Names the five states a transfer request can be in.
 */
namespace FtpTransferCore.TransferRequest
{
    public enum TransferRequestState
    {
        Waiting,
        Running,
        Stopped,
        Completed,
        RemovedCompleted
    }
}
