// Part of the stand-in for the automated-transfer engine (see AutomatedTransferControl.cs).
using System;

namespace AlneVan.AutomatedTransfers
{
    public class AutomatedTransferStatusChangedEventArgs : EventArgs
    {
        public AutomatedTransferStatusChangedEventArgs(Status status)
        {
            Status = status;
        }

        public Status Status { get; private set; }
    }
}
