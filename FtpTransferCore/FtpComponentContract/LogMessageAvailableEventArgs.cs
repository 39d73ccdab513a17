/*
 * Carries one log line to its handlers; the text is fixed at construction.
 */
using System;

namespace FtpTransferCore.FtpComponentContract
{
    public class LogMessageAvailableEventArgs : EventArgs
    {
        public LogMessageAvailableEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }
}
