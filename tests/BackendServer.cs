/*
 * Starts the stub backend as a mono child process on a loopback port, waits until that port
 * accepts TCP connections, and exposes its base URL for the app to call. Disposing kills the
 * process if it is still running and waits for it to exit.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// Runs the backend replacement (stubs/Server) on a free local port for the tests that go through the app's requests.
    /// </summary>
    public sealed class BackendServer : IDisposable
    {
        readonly Process _process;

        /// <summary>A free port, taken before the server starts.</summary>
        public static int FreePort()
        {
            // Port 0 lets the OS pick an unused port, and the listener is stopped at once so the
            // server process can bind that port itself.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public BackendServer(int port = 0, string data = "stubs/Server/data.json")
        {
            // Four levels up from the test assembly's folder; the server path and the default data
            // path are relative to it.
            var root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(BackendServer).Assembly.Location), "../../../.."));
            if (port == 0)
                port = FreePort();
            Url = "http://127.0.0.1:" + port;
            _process = Process.Start(new ProcessStartInfo("mono", "stubs/Server/bin/Debug/net48/Server.exe --port " + port + " --data " + data)
            {
                WorkingDirectory = root,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            // Both streams are redirected, so they are read asynchronously with empty handlers.
            // The output is discarded, but the pipes keep draining.
            _process.OutputDataReceived += (s, e) => { };
            _process.ErrorDataReceived += (s, e) => { };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
            // Polls up to 100 times at 100 ms, about ten seconds, and returns as soon as one
            // connection succeeds.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (var client = new TcpClient("127.0.0.1", port))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new InvalidOperationException("the backend replacement did not start");
        }

        public string Url { get; private set; }

        public void Dispose()
        {
            if (!_process.HasExited)
                _process.Kill();
            _process.WaitForExit();
        }
    }
}
