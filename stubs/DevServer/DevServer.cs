// Stand-in for the ASP.NET Development Server (WebDev.WebServer.exe), which can't be had here. It
// takes the server's arguments, /port:<port> /path:"<folder>" /vpath:"<virtual path>", and serves
// the folder's files as they are at http://localhost:<port><virtual path>/ (a folder's
// default.aspx or index.html for the folder), 404 for any other; it runs no ASP.NET page. Each
// request is told on its output. It runs until it is ended, also when its port is in use.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace WebDev.WebServer.StandIn
{
    static class DevServer
    {
        static readonly string[] DefaultDocuments = { "default.aspx", "Default.aspx", "index.html" };

        static void Main(string[] args)
        {
            string port = Argument(args, "/port:");
            string folder = Argument(args, "/path:").Replace('\\', Path.DirectorySeparatorChar);
            string virtualPath = "/" + Argument(args, "/vpath:").Trim('/');
            var listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:" + port + virtualPath.TrimEnd('/') + "/");
            try
            {
                listener.Start();
            }
            catch (System.Net.Sockets.SocketException)
            {
                // As the server does, it tells so and stays until it is ended.
                Console.WriteLine("ASP.NET Development Server (stand-in): port " + port + " is in use.");
                Thread.Sleep(Timeout.Infinite);
            }

            Console.WriteLine("ASP.NET Development Server (stand-in) at http://localhost:" + port + virtualPath + " serving " + folder);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string relative = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).Substring(virtualPath.TrimEnd('/').Length).TrimStart('/');
                string file = Path.Combine(folder, relative.Replace('/', Path.DirectorySeparatorChar));
                if (Directory.Exists(file))
                {
                    file = Array.Find(Array.ConvertAll(DefaultDocuments, name => Path.Combine(file, name)), File.Exists);
                }

                bool found = file != null && File.Exists(file);
                Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " -> " + (found ? "200 " + file : "404"));
                context.Response.StatusCode = found ? 200 : 404;
                context.Response.ContentType = found && file.EndsWith(".css") ? "text/css" : found && file.EndsWith(".js") ? "application/javascript" : "text/html";
                byte[] body = found ? File.ReadAllBytes(file) : System.Text.Encoding.UTF8.GetBytes("Not found: " + context.Request.Url.AbsolutePath);
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// The value of the argument of the prefix, without its quotes; empty when it isn't given.
        /// </summary>
        static string Argument(string[] args, string prefix)
        {
            string arg = Array.Find(args, a => a.StartsWith(prefix, StringComparison.OrdinalIgnoreCase));
            return arg == null ? string.Empty : arg.Substring(prefix.Length).Trim('"');
        }
    }
}
