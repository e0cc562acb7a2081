using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// A local HTTP server for the request tests: GET /status/{code} answers that code with a short body.
    /// </summary>
    public sealed class StatusServer : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();

        public StatusServer()
        {
            Url = "http://127.0.0.1:" + BackendServer.FreePort();
            _listener.Prefixes.Add(Url + "/");
            _listener.Start();
            // A background thread so it does not keep the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url { get; private set; }

        void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once Dispose closes the listener, which ends the loop.
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                // For "/status/404" the segments are "/", "status/" and "404".
                var code = int.Parse(context.Request.Url.Segments[2]);
                var body = Encoding.UTF8.GetBytes("{\"code\":" + code + "}");
                context.Response.StatusCode = code;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
