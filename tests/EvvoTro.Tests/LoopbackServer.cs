/*
 * Serves fixed HTTP responses on loopback so tests can drive client code without the network. The
 * constructor picks a port, starts the listener and a background thread. That thread loops over
 * incoming requests, logs each raw address into Requests and answers from Pages. Tests fill Pages
 * before making requests and read Requests afterwards. Dispose closes the listener, which ends the
 * loop.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace EvvoTro.Tests
{
    /// <summary>
    /// HTTP server on a free 127.0.0.1 port: answers each path (query ignored) from Pages, else 404;
    /// Requests keeps the raw address of every request.
    /// </summary>
    public sealed class LoopbackServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        public readonly Dictionary<string, (int Status, string Body)> Pages = new Dictionary<string, (int Status, string Body)>();

        public readonly List<string> Requests = new List<string>();

        public int Port { get; }

        public string Url => "http://127.0.0.1:" + Port + "/";

        public LoopbackServer()
        {
            // Binding to port 0 lets the OS choose an unused port; the probe is stopped at once so
            // HttpListener can take the same number.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener.Prefixes.Add(Url);
            listener.Start();
            // IsBackground keeps this thread from holding the test process open.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    // GetContext throws once Dispose has closed the listener, and returning then
                    // ends the thread.
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                lock (Requests)
                {
                    // RawUrl keeps the query, so "/plain?x=1" is logged whole.
                    Requests.Add(context.Request.RawUrl);
                }
                // The lookup uses AbsolutePath, so that same request is answered from the "/plain"
                // entry.
                if (!Pages.TryGetValue(context.Request.Url.AbsolutePath, out var page))
                {
                    page = (404, string.Empty);
                }
                byte[] body = Encoding.UTF8.GetBytes(page.Body);
                context.Response.StatusCode = page.Status;
                context.Response.ContentType = "text/html; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
