/*
 * Launches a local ASP.NET Development Server process for a folder and exposes the URL it serves.
 * Start finds the server executable, picks a port, checks that the executable exists, then starts
 * the process hidden and waits until it is idle; Stop kills it. The executable is looked for first
 * under the common program files folders, then under the .NET Framework 2.0 folder, whose version
 * comes from the registry helper. Url combines the chosen port with the application name and
 * arguments, so it is meaningful only after Start.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;

namespace Telerik.Web.UI.VSX.Helpers
{
    internal class CassiniProcess
    {
        public CassiniProcess()
        {
            this.tryNet35 = false;
        }

        public String Url
        {
            get
            {
                return string.Format(this.urlFormat, this.portNumber, this.appName, this.arguments);
            }
        }

        public void Start(string physPath, string appName, string arguments)
        {
            this.physPath = physPath;
            this.appName = appName;
            this.arguments = arguments;

            // The ref argument is the same field the method sets, so after this call tryNet35
            // tells whether a DevServer 9.0 executable was found.
            this.cassiniExecutable = GetDevServerExecutable(ref tryNet35);
            this.portNumber = GetPortNumber();

            if (!File.Exists(this.cassiniExecutable))
            {
                throw new Exception(developmentServerException);
            }

            StartProcess();
        }

        /// <summary>
        /// Calling Stop before Start throws NullReferenceException instead of doing nothing.
        /// </summary>
        public void Stop()
        {
            if (this.cassiniProcess == null)
            {
                throw new NullReferenceException();
            }

            this.cassiniProcess.Kill();
        }

        private String GetDevServerExecutable(ref bool tryNet35)
        {
            // The CommonProgramFiles folder is tried first, then CommonProgramFiles(x86); the
            // first path that exists is kept.
            String devServer = String.Format(cassiniPathFormat, Environment.GetEnvironmentVariable(this.commonProgramFiles));
            if (File.Exists(devServer))
            {
                this.tryNet35 = true;
            }
            else
            {
                devServer = String.Format(cassiniPathFormat, Environment.GetEnvironmentVariable(this.commonProgramFilesX86));

                if (File.Exists(devServer))
                {
                    this.tryNet35 = true;
                }
            }

            // Falls back to the Framework 2.0 folder path. When the registry gives no version, a
            // message box says so and the path is built with an empty version segment, ending in
            // v2.0.
            if (!this.tryNet35)
            {
                string version = Registry.GetNetFramework20Version();

                if (version == null)
                {
                    MessageBox.Show(errorConfiguration);
                }

                devServer = String.Format(cassiniPathNet20Format, Environment.GetEnvironmentVariable("WINDIR"), version);
            }

            return devServer;
        }

        /// <summary>
        /// Prefers port 8301, which can be bound exclusively on all interfaces only if it is free.
        /// If that throws SocketException, binding port 0 lets the OS choose a free port, which is
        /// read back and released. If both attempts fail, port stays 0 and 8301 is returned anyway.
        /// </summary>
        private String GetPortNumber()
        {
            bool wasException = false;
            TcpListener listener = null;
            int port = 0;

            try
            {
                listener = new TcpListener(IPAddress.Any, 8301);
                listener.ExclusiveAddressUse = true;
                listener.Start();

                port = ((IPEndPoint)listener.LocalEndpoint).Port;

                listener.Stop();
            }
            catch (SocketException)
            {
                wasException = true;
            }

            if (wasException)
            {
                try
                {
                    // Creating a TcpListener on all interfaces
                    listener = new TcpListener(IPAddress.Any, 0);

                    // Start listening on a random port
                    listener.Start();

                    // Get the random port
                    port = ((IPEndPoint)listener.LocalEndpoint).Port;

                    // Re-releasing the port
                    listener.Stop();

                    // After the call the port is released and another process can use it.
                }
                catch
                { }
            }

            if (port == 0)
            {
                port = 8301;
            }

            return port.ToString();
        }

        private void StartProcess()
        {
            this.cassiniProcess = new Process();

            this.cassiniProcess.StartInfo.FileName = this.cassiniExecutable;
            this.cassiniProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            // The quotes keep folders with spaces as single arguments, e.g. /port:8301
            // /path:"C:\My Site" /vpath:"/App".
            this.cassiniProcess.StartInfo.Arguments = String.Format("/port:{0} /path:\"{1}\" /vpath:\"{2}\"", this.portNumber, this.physPath, this.appName);

            this.cassiniProcess.Start();

            // Blocks until the started process is idle and waiting for input, so Start returns
            // only after the server process is up.
            this.cassiniProcess.WaitForInputIdle();
        }

        private readonly string urlFormat = "http://localhost:{0}{1}{2}";

        private readonly string developmentServerException = "Cannot find the ASP.NET Development Server!";

        private readonly string cassiniPathFormat = @"{0}\Microsoft Shared\DevServer\9.0\WebDev.WebServer.exe";

        private readonly string cassiniPathNet20Format = @"{0}\Microsoft.NET\Framework\v2.0.{1}\WebDev.WebServer.exe";

        private readonly string commonProgramFiles = "CommonProgramFiles";

        private readonly string commonProgramFilesX86 = "CommonProgramFiles(x86)";

        private readonly string errorConfiguration = "Error while reading .NET Framework 2.0 configuration! Assuming default values.";

        /// <summary>
        /// Set to true by GetDevServerExecutable when a DevServer 9.0 executable exists. It starts
        /// false and is never reset, so once a run has found that executable, later Start calls
        /// skip the Framework 2.0 fallback.
        /// </summary>
        private bool tryNet35;

        private string cassiniExecutable;

        private string portNumber;

        private string physPath;

        private string appName;

        private string arguments;

        private Process cassiniProcess;
    }
}
