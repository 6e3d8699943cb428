using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace EvvoTro.Tests
{
    /// <summary>
    /// Starts the stand-in server stubs/EvvoTroServer (built beforehand) on a free loopback port, with its
    /// default secret key, and stops it on dispose. Use it as IClassFixture&lt;StubServerFixture&gt;.
    /// </summary>
    public sealed class StubServerFixture : IDisposable
    {
        /// <summary>
        /// The server's default secret key.
        /// </summary>
        public const string SecretKey = "evvotro";

        private readonly Process server;
        private readonly StringBuilder output = new StringBuilder();

        public StubServerFixture()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "EvvoTro.sln")))
            {
                root = Path.GetDirectoryName(root) ?? throw new DirectoryNotFoundException("EvvoTro.sln");
            }
            string dir = Path.Combine(root, "stubs", "EvvoTroServer", "bin", "Debug", "net10.0");
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            BaseUrl = "http://127.0.0.1:" + port + "/";
            server = Process.Start(new ProcessStartInfo("dotnet", "EvvoTroServer.dll --urls " + BaseUrl)
            {
                WorkingDirectory = dir,
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            server.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            server.BeginOutputReadLine();
            for (int i = 0; ; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port)) break;
                }
                catch (SocketException) when (i < 300 && !server.HasExited)
                {
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// The server's address, ending in "/".
        /// </summary>
        public string BaseUrl { get; }

        /// <summary>
        /// What the server has written to its console so far (e.g. the codes of Public/SendCode).
        /// </summary>
        public string Output
        {
            get { lock (output) return output.ToString(); }
        }

        public void Dispose()
        {
            if (!server.HasExited)
            {
                server.Kill();
            }
            server.WaitForExit();
            server.Dispose();
        }
    }
}
