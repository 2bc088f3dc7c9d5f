using System;
using System.Net;
using Telerik.VSX.UserSettings;

namespace Telerik.VSX.Helpers
{
    /// <summary>
    /// Asks the update service for a product's latest version and tells the user when it is a newer
    /// release than the installed one. The service answers GET &lt;address&gt;&lt;product code&gt;
    /// with the version as plain text; its address is a setting of the environment.
    /// </summary>
    public class UpdateChecker
    {
        /// <summary>
        /// The environment variable that holds the update service's address, e.g.
        /// http://localhost:8765/. Without it no check is made.
        /// </summary>
        public const string ServiceAddressVariable = "VSX_UPDATE_SERVICE_URL";

        private const string NewerVersionMessageFormat = "{0} {1} is available. The installed version is {2}.";

        private readonly ProductInfo productInfo;
        private readonly Version localVersion;
        private readonly GeneralUserSettings settings;

        /// <summary>
        /// The notice is a message box, which needs nothing of the host's services.
        /// </summary>
        public UpdateChecker(IServiceProvider serviceProvider, ProductInfo productInfo, Version localVersion, GeneralUserSettings settings)
        {
            this.productInfo = productInfo;
            this.localVersion = localVersion;
            this.settings = settings;
        }

        /// <summary>
        /// The check counts as made once the service has answered, so the next one waits the
        /// interval of the user settings; a service that can't be reached (offline) is asked again
        /// at the next load.
        /// </summary>
        public void CheckForUpdate()
        {
            string address = Environment.GetEnvironmentVariable(ServiceAddressVariable);
            if (string.IsNullOrEmpty(address))
            {
                return;
            }

            string answer;
            try
            {
                using (WebClient client = new WebClient())
                {
                    answer = client.DownloadString(address.TrimEnd('/') + "/" + this.productInfo.Code);
                }
            }
            catch (WebException)
            {
                return;
            }

            new OnlineUpdateSettings(this.settings, this.productInfo.Code).LastCheckTime = DateTime.Now;

            Version latestRelease = GetRelease(new Version(answer.Trim()));
            Version localRelease = GetRelease(this.localVersion);
            if (latestRelease > localRelease)
            {
                new NotificationManager().Notify(this.productInfo.Name, string.Format(NewerVersionMessageFormat, this.productInfo.Name, latestRelease, localRelease));
            }
        }

        /// <summary>
        /// The release a version names: installed builds carry their target framework in the
        /// revision (2012.2.615.40 is release 2012.2.615 for .NET 4.0), which says nothing of being
        /// newer.
        /// </summary>
        internal static Version GetRelease(Version version)
        {
            return new Version(version.Major, version.Minor, Math.Max(version.Build, 0));
        }
    }
}
