/*
 * Event data that carries three strings, fixed at construction.
 */
using System;

namespace ItemEvents
{
    internal sealed class ItemChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Parameter names differ from the properties: fileName becomes Path and displayMessage
        /// becomes Name.
        /// </summary>
        internal ItemChangedEventArgs(string fileName, string displayMessage, string detail)
        {
            Path = fileName;
            Name = displayMessage;
            Detail = detail;
        }

        internal string Path { get; private set; }

        internal string Name { get; private set; }

        internal string Detail { get; private set; }
    }
}
