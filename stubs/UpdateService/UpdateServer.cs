// Stand-in for the online update service, which can't be had here. It answers
// GET http://localhost:<port>/<product code> with the product's latest version as plain text, as
// its data file lists it (read again for each request), and 404 for a product the file doesn't
// list. Run it with: UpdateService.StandIn.exe [--port 8765] [--data versions.txt]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UpdateService.StandIn
{
    public sealed class UpdateServer : IDisposable
    {
        readonly string dataFile;
        readonly HttpListener listener = new HttpListener();

        public UpdateServer(string dataFile)
        {
            this.dataFile = dataFile;
        }

        /// <summary>
        /// Starts answering on the port (0: a free one) and returns the service's address.
        /// </summary>
        public string Start(int port)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }

            string address = "http://localhost:" + port + "/";
            this.listener.Prefixes.Add(address);
            this.listener.Start();
            new Thread(this.Serve) { IsBackground = true }.Start();
            return address;
        }

        public void Dispose()
        {
            this.listener.Close();
        }

        void Serve()
        {
            while (this.listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = this.listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }

                string code = context.Request.Url.AbsolutePath.Trim('/');
                string version = File.ReadAllLines(this.dataFile)
                    .Select(line => line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                    .Where(fields => fields.Length == 2 && fields[0] == code)
                    .Select(fields => fields[1])
                    .FirstOrDefault();
                Console.WriteLine("[Update service] " + code + ": " + (version ?? "unknown product"));

                context.Response.StatusCode = version != null ? 200 : 404;
                byte[] body = Encoding.UTF8.GetBytes(version ?? string.Empty);
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        static void Main(string[] args)
        {
            int port = 8765;
            string dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "versions.txt");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                {
                    port = int.Parse(args[i + 1]);
                }
                else if (args[i] == "--data")
                {
                    dataFile = args[i + 1];
                }
            }

            var server = new UpdateServer(dataFile);
            Console.WriteLine("Update service stand-in at " + server.Start(port) + " (data: " + dataFile + ")");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
