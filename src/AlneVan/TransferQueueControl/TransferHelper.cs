using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using FtpTransferCore;
using FtpTransferCore.ClientSettings;
using FtpTransferCore.FileFolderConflictResolution;
using FileConflictResolution = FtpTransferCore.FileFolderConflictResolution.FileConflictResolution;
using FtpTransferCore.FtpComponentContract;
using FtpTransferCore.TransferRequest;

namespace AlneVan.TransferQueueControl
{
    /// <summary>
    /// The queue's transfer engine. StartTransfer runs ParallelTransferCapacity worker threads. Each
    /// claims requests with GetNextAvailableRequest, borrows a connected client from the owner of
    /// the connection for each request and copies the file or the files of a folder between the
    /// local disk and the server, or between two servers. Conflicts go to the queue, done requests
    /// are removed, and the last worker to end tells the queue that the run is over. Events may
    /// fire on worker threads.
    /// </summary>
    public sealed class TransferHelper : IDisposable
    {
        private readonly TransferQueue _queue;
        private readonly IFtpConnectionSettings _settings;
        private readonly IFtpConnectionSettings _destinationSettings;
        private readonly List<Thread> _workers = new List<Thread>();
        private volatile bool _isStopRequested;
        private int _currentTransferCount;

        public event EventHandler<LogMessageAvailableEventArgs> LogMessageArrived;
        public event EventHandler<ErrorOccurredEventArgs> ErrorOccurred;
        public event EventHandler<BorrowFtpClientRequestedEventArgs> BorrowFtpClientRequested;
        public event EventHandler ReturnFtpClientRequested;
        public event EventHandler EnableChangeDriveButton;

        /// <summary>
        /// With destination settings, files go from the server of settings to the server of
        /// destinationSettings through a temporary local copy.
        /// </summary>
        public TransferHelper(TransferQueue queue, IFtpConnectionSettings settings, IFtpConnectionSettings destinationSettings = null)
        {
            _queue = queue;
            _settings = settings;
            _destinationSettings = destinationSettings;
        }

        public int CurrentTransferCount
        {
            get { return Volatile.Read(ref _currentTransferCount); }
        }

        /// <summary>
        /// Tops the running workers up to the queue's ParallelTransferCapacity.
        /// </summary>
        public void StartTransfer()
        {
            _isStopRequested = false;
            lock (_workers)
            {
                while (_workers.Count < _queue.ParallelTransferCapacity)
                {
                    var worker = new Thread(Work) { IsBackground = true, Name = "Transfer Queue - Worker" };
                    _workers.Add(worker);
                    worker.Start();
                }
            }
        }

        private void Work()
        {
            TransferRequestEx request;
            while (!_isStopRequested && (request = _queue.GetNextAvailableRequest()) != null)
            {
                Transfer(request);
            }

            bool isLastWorker;
            lock (_workers)
            {
                _workers.Remove(Thread.CurrentThread);
                isLastWorker = _workers.Count == 0;
            }
            if (isLastWorker)
            {
                _queue.OnTransferCompleted();
            }
        }

        /// <summary>
        /// A failed request, one whose client could not be borrowed included, becomes Stopped, so
        /// the next start tries it again. Only the clients that were borrowed are returned.
        /// </summary>
        private void Transfer(TransferRequestEx request)
        {
            Interlocked.Increment(ref _currentTransferCount);
            IFtpClient client = null;
            IFtpClient destinationClient = null;
            try
            {
                client = BorrowFtpClient(_settings);
                destinationClient = _destinationSettings == null ? client : BorrowFtpClient(_destinationSettings);
                request.CurrentTransferringFileName = request.SourceItemName;
                request.State = TransferRequestState.Running;
                bool isDone = true;
                if (request.Type == TransferItemType.Folder)
                {
                    isDone = TransferFolder(client, destinationClient, request);
                }
                else
                {
                    TransferFile(client, destinationClient, request, JoinPath(request.SourceDirPath, request.SourceItemName, IsLocalSource(request)), JoinPath(request.DestinationDirPath, request.SourceItemName, IsLocalDestination(request)));
                }

                if (isDone)
                {
                    request.State = TransferRequestState.Completed;
                    _queue.Remove(request);
                }
                else
                {
                    // Stopped inside a folder: Stop's UpdateTransferRequestsStateForStop makes it Stopped.
                    request.State = TransferRequestState.Waiting;
                }
            }
            catch (Exception ex)
            {
                _queue.IsAnyFileFailed = true;
                request.IsInProgress = false;
                request.State = TransferRequestState.Stopped;
                OnErrorOccurred(new ErrorOccurredEventArgs(ex));
            }
            finally
            {
                if (client != null) ReturnFtpClient();
                if (_destinationSettings != null && destinationClient != null) ReturnFtpClient();
                Interlocked.Decrement(ref _currentTransferCount);
            }
        }

        /// <summary>
        /// A folder that exists at the destination goes to the queue's folder conflict handling
        /// first. The files go in ordinal order of their paths and DirResumeOffset counts those
        /// done, so a stopped folder goes on where it stopped. Returns false when stopped.
        /// </summary>
        private bool TransferFolder(IFtpClient client, IFtpClient destinationClient, TransferRequestEx request)
        {
            bool isLocalSource = IsLocalSource(request);
            bool isLocalDestination = IsLocalDestination(request);
            string sourceFolder = JoinPath(request.SourceDirPath, request.SourceItemName, isLocalSource);
            string destinationFolder = JoinPath(request.DestinationDirPath, request.SourceItemName, isLocalDestination);
            if (request.DirResumeOffset == 0 && (isLocalDestination ? Directory.Exists(destinationFolder) : destinationClient.GetSubFolders(request.DestinationDirPath).Contains(destinationFolder)))
            {
                var e = new DirConflictResolutionEventArgs(sourceFolder, destinationFolder);
                _queue.OnDirConflictOccurred(e);
                if (e.ActionToPerform == FolderConflictResolution.Skip) return true;
            }

            IEnumerable<string> sourceFiles = isLocalSource ? Directory.GetFiles(sourceFolder, "*", SearchOption.AllDirectories) : client.GetFiles(sourceFolder);
            string[] files = sourceFiles.OrderBy(file => file, StringComparer.Ordinal).ToArray();
            for (long i = request.DirResumeOffset; i < files.Length; i++)
            {
                if (_isStopRequested) return false;
                string relativePath = files[i].Substring(sourceFolder.Length + 1);
                if (isLocalSource) relativePath = relativePath.Replace(Path.DirectorySeparatorChar, '/');
                TransferFile(client, destinationClient, request, files[i], JoinPath(destinationFolder, relativePath, isLocalDestination));
                request.DirResumeOffset = i + 1;
            }
            return true;
        }

        /// <summary>
        /// A file that exists at the destination goes to the queue's file conflict handling first;
        /// Skip leaves it as it is.
        /// </summary>
        private void TransferFile(IFtpClient client, IFtpClient destinationClient, TransferRequestEx request, string sourcePath, string destinationPath)
        {
            request.CurrentTransferringFileName = Path.GetFileName(sourcePath);
            if (IsLocalDestination(request) ? File.Exists(destinationPath) : destinationClient.Exists(destinationPath))
            {
                var e = new FileConflictOccuredEventArgs(sourcePath, destinationPath);
                _queue.OnFileConflictOccurred(e);
                if (e.ActionToPerform == FileConflictResolution.Skip) return;
            }

            if (_destinationSettings != null)
            {
                string tempPath = Path.GetTempFileName();
                client.Download(sourcePath, tempPath);
                destinationClient.Upload(tempPath, destinationPath);
                File.Delete(tempPath);
            }
            else if (request.IsUpload)
            {
                client.Upload(sourcePath, destinationPath);
            }
            else
            {
                client.Download(sourcePath, destinationPath);
            }
        }

        private bool IsLocalSource(TransferRequestEx request)
        {
            return request.IsUpload && _destinationSettings == null;
        }

        private bool IsLocalDestination(TransferRequestEx request)
        {
            return !request.IsUpload && _destinationSettings == null;
        }

        /// <summary>
        /// Local paths use the system's separator, server paths '/'.
        /// </summary>
        private static string JoinPath(string folder, string name, bool isLocal)
        {
            return isLocal ? Path.Combine(folder, name) : folder.TrimEnd('/') + "/" + name;
        }

        /// <summary>
        /// Workers end after the file they are on. Stop waits for them, except on the queue's UI
        /// thread (Dispose): the workers' calls into the queue would wait for that thread in turn.
        /// </summary>
        public void Stop()
        {
            _isStopRequested = true;
            if (!_queue.Dispatcher.CheckAccess())
            {
                Thread[] workers;
                lock (_workers)
                {
                    workers = _workers.ToArray();
                }
                foreach (Thread worker in workers)
                {
                    worker.Join();
                }
            }
            _queue.UpdateTransferRequestsStateForStop();
        }

        /// <summary>
        /// The phone's or remote PC's peer protocol, which tells the peer to drop these files, is
        /// not part of this code, so the JSON list of file names is passed on as a log message.
        /// </summary>
        public void SendTransferRemovedCommand(string json)
        {
            EventHandler<LogMessageAvailableEventArgs> handler = LogMessageArrived;
            if (handler != null) handler(this, new LogMessageAvailableEventArgs(json));
        }

        private IFtpClient BorrowFtpClient(IFtpConnectionSettings settings)
        {
            var e = new BorrowFtpClientRequestedEventArgs(settings);
            EventHandler<BorrowFtpClientRequestedEventArgs> handler = BorrowFtpClientRequested;
            if (handler != null) handler(this, e);
            return e.FtpClient;
        }

        private void ReturnFtpClient()
        {
            EventHandler handler = ReturnFtpClientRequested;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        private void OnErrorOccurred(ErrorOccurredEventArgs e)
        {
            EventHandler<ErrorOccurredEventArgs> handler = ErrorOccurred;
            if (handler != null) handler(this, e);
        }

        public void Dispose()
        {
            _isStopRequested = true;
        }
    }
}
