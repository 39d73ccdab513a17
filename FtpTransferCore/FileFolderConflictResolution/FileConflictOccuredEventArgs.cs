/*
 * Carries a file conflict to its handlers. The paths are fixed at construction; a handler answers
 * through ActionToPerform, which stays Overwrite, the enum's first value, if none sets it.
 */
using System;

namespace FtpTransferCore.FileFolderConflictResolution
{
    public class FileConflictOccuredEventArgs : EventArgs
    {
        public FileConflictOccuredEventArgs(string sourceFilePath, string destinationFilePath)
        {
            SourceFilePath = sourceFilePath;
            DestinationFilePath = destinationFilePath;
        }

        public string SourceFilePath { get; private set; }
        public string DestinationFilePath { get; private set; }
        public FileConflictResolution ActionToPerform { get; set; }
    }
}
