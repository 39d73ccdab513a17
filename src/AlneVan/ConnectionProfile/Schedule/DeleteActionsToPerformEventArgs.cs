using System;

namespace AlneVan.ConnectionProfile.Schedule
{
    /// <summary>
    /// Asks the handler to delete the actions to perform; it reports whether any remain.
    /// </summary>
    public class DeleteActionsToPerformEventArgs : EventArgs
    {
        public bool IsAnyActionsToPerform { get; set; }
    }
}
