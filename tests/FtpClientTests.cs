/*
 * Runs the factory-built FTP client against a real server process. Each test gets a fresh server
 * and temporary folder, since xUnit builds a new class instance per test. The constructor seeds
 * the folder with in, out and note.txt, starts the server and waits until it accepts connections,
 * and Dispose undoes this in reverse order. The tests then check folder listing, recursive file
 * listing, upload, existence and download.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using FtpTransferCore;
using FtpTransferCore.ClientSettings;
using RebexFtpComponent;
using Xunit;

// Runs each test against a pyftpdlib server (Debian's python3-pyftpdlib, hence /usr/bin/python3) on a free loopback port, serving a temporary folder.
public class FtpClientTests : IDisposable
{
    private readonly string _root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    private readonly Process _server;
    private readonly IFtpClient _client;

    public FtpClientTests()
    {
        Directory.CreateDirectory(Path.Combine(_root, "in"));
        Directory.CreateDirectory(Path.Combine(_root, "out"));
        File.WriteAllText(Path.Combine(_root, "note.txt"), "x");
        // Binding to port 0 lets the system pick a free port. The listener is stopped at once so
        // the server can bind that port.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        _server = Process.Start(new ProcessStartInfo("/usr/bin/python3", string.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -d \"{1}\" -u user -P pass -w", port, _root)) { UseShellExecute = false });
        // Polls up to 100 times at 100 ms, about ten seconds. The client is created whether or not
        // the server answered.
        for (int i = 0; i < 100 && !CanConnect(port); i++)
        {
            Thread.Sleep(100);
        }
        _client = FtpClientFactory.Instance.CreateClient(ComponentFactory.Instance, new FtpConnectionSettings { Host = "127.0.0.1", Port = port, UserName = "user", Password = "pass" });
    }

    private static bool CanConnect(int port)
    {
        try
        {
            // Opening and closing a TCP connection is enough to tell that the server is listening.
            // A refused connection throws SocketException.
            using (new TcpClient("127.0.0.1", port)) return true;
        }
        catch (SocketException)
        {
            return false;
        }
    }

    public void Dispose()
    {
        _client.Dispose();
        // The server must have exited before the folder it serves is deleted.
        _server.Kill();
        _server.WaitForExit();
        Directory.Delete(_root, true);
    }

    [Fact]
    public void ListsOnlyTheServersFolders()
    {
        _client.Connect();
        // The root also holds note.txt, which must not be listed. Results are sorted because
        // listing order is not fixed.
        Assert.Equal(new[] { "/in", "/out" }, _client.GetSubFolders("/").OrderBy(p => p));
    }

    [Fact]
    public void ListsTheFilesUnderAServerFolder()
    {
        File.WriteAllText(Path.Combine(_root, "in", "a.txt"), "a");
        Directory.CreateDirectory(Path.Combine(_root, "in", "sub"));
        File.WriteAllText(Path.Combine(_root, "in", "sub", "b.txt"), "b");
        _client.Connect();
        // Files are listed through subfolders, but the sub folder itself is not listed.
        Assert.Equal(new[] { "/in/a.txt", "/in/sub/b.txt" }, _client.GetFiles("/in").OrderBy(p => p));
    }

    [Fact]
    public void UploadedFileExistsAndDownloadsBack()
    {
        string local = Path.Combine(_root, "note.txt");
        string copy = Path.Combine(_root, "copy", "note.txt");
        _client.Connect();
        Assert.False(_client.Exists("/new/note.txt"));
        // Neither /new on the server nor the local copy folder exists beforehand, so upload and
        // download are expected to create them.
        _client.Upload(local, "/new/note.txt");
        Assert.True(_client.Exists("/new/note.txt"));
        _client.Download("/new/note.txt", copy);
        Assert.Equal("x", File.ReadAllText(copy));
    }
}
