using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace FtpTransferCore.TransferRequest
{
    /// <summary>
    /// A queued transfer with its progress. Every setter raises PropertyChanged.
    /// </summary>
    public class TransferRequestEx : ITransferRequest, INotifyPropertyChanged, IDisposable
    {
        private string _sourceDirPath;
        private string _sourceItemName;
        private string _destinationDirPath;
        private TransferItemType _type;
        private bool _isUpload;
        private TransferRequestState _state;
        private bool _isInProgress;
        private long _fileResumeOffset;
        private long _dirResumeOffset;
        private bool _isToResume;
        private string _currentTransferringFileName;
        private int _retryCount;

        public event PropertyChangedEventHandler PropertyChanged;

        public string SourceDirPath { get { return _sourceDirPath; } set { Set(ref _sourceDirPath, value); } }
        public string SourceItemName { get { return _sourceItemName; } set { Set(ref _sourceItemName, value); } }
        public string DestinationDirPath { get { return _destinationDirPath; } set { Set(ref _destinationDirPath, value); } }
        public TransferItemType Type { get { return _type; } set { Set(ref _type, value); } }
        /// <summary>
        /// True when the source is local and the destination the server; false for the reverse.
        /// </summary>
        public bool IsUpload { get { return _isUpload; } set { Set(ref _isUpload, value); } }
        public TransferRequestState State { get { return _state; } set { Set(ref _state, value); } }
        /// <summary>
        /// Set while a worker has claimed the request.
        /// </summary>
        public bool IsInProgress { get { return _isInProgress; } set { Set(ref _isInProgress, value); } }
        /// <summary>
        /// Bytes of the current file already transferred.
        /// </summary>
        public long FileResumeOffset { get { return _fileResumeOffset; } set { Set(ref _fileResumeOffset, value); } }
        /// <summary>
        /// Number of files of a folder request already transferred.
        /// </summary>
        public long DirResumeOffset { get { return _dirResumeOffset; } set { Set(ref _dirResumeOffset, value); } }
        public bool IsToResume { get { return _isToResume; } set { Set(ref _isToResume, value); } }
        public string CurrentTransferringFileName { get { return _currentTransferringFileName; } set { Set(ref _currentTransferringFileName, value); } }
        public int RetryCount { get { return _retryCount; } set { Set(ref _retryCount, value); } }

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Drops the listeners, so a removed request keeps no queue alive.
        /// </summary>
        public void Dispose()
        {
            PropertyChanged = null;
        }
    }
}
