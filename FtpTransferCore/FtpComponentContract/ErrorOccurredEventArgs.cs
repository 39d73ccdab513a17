/*
 * Carries an exception to error handlers; it is set once, at construction.
 */
using System;

namespace FtpTransferCore.FtpComponentContract
{
    public class ErrorOccurredEventArgs : EventArgs
    {
        public ErrorOccurredEventArgs(Exception error)
        {
            Error = error;
        }

        public Exception Error { get; private set; }
    }
}
