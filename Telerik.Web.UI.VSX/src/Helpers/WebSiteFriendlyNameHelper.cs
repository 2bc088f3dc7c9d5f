using System;
namespace Telerik.Web.UI.VSX.Helpers
{
    internal class WebSiteFriendlyNameHelper
    {
        #region Public Static Methods


        /// <summary>
        /// Shortens paths for display, e.g. \\srv\share\dir\site gives \\srv\...\site\ and
        /// C:\Web\Apps\site gives C:\...\site\. Anything without a backslash is returned unchanged.
        /// </summary>
        public static string GetFriendlyName(string webSiteName)
        {
            string friendlyName = string.Empty;
            if (IsNetworkPathName(webSiteName))
            {
                friendlyName = ShortenPath(webSiteName, networkPathPattern);
            }
            else if (IsLocalPathName(webSiteName))
            {
                friendlyName = ShortenPath(webSiteName, localPathPattern);
            }
            else
            {
                friendlyName = webSiteName;
            }

            return friendlyName;
        }
        
        private static bool IsLocalPathName(string webSiteName)
        {
            // Index greater than 0 excludes a leading backslash, so network paths never match
            // here. A bare C:\site has first and last separator the same, giving C:\site itself
            // after Replace of "\".
            return webSiteName.IndexOf('\\') > 0;
        }

        private static bool IsNetworkPathName(string webSiteName)
        {
            return webSiteName.StartsWith(@"\\", StringComparison.InvariantCulture);
        }

        private static string ShortenPath(string path, string pathPattern)
        {
            string trimmedPath = path.Trim('\\');
            int indexOfFirstSeparator = trimmedPath.IndexOf('\\');
            int indexOfLastSeparator = trimmedPath.LastIndexOf('\\');
            // The slice runs from the first to the last separator, both included, so only the
            // first and last segments survive.
            string startOfPath = trimmedPath.Substring(indexOfFirstSeparator, (indexOfLastSeparator - indexOfFirstSeparator) + 1);
            // Replace substitutes every occurrence of that slice, not only the first one.
            string shortenedPath = trimmedPath.Replace(startOfPath, @"\...\");

            return string.Format(pathPattern, shortenedPath);
        }

        private static string networkPathPattern = @"\\{0}\";
        private static string localPathPattern = @"{0}\";
        #endregion
    }
}
