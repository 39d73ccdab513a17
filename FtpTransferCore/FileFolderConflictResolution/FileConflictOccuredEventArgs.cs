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

        public string SourceFilePath { get; }
        public string DestinationFilePath { get; }
        public FileConflictResolution ActionToPerform { get; set; }
    }
}
