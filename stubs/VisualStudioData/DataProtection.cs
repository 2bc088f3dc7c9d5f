// Stand-in for Visual Studio, which can't be had here. No package serves Microsoft.VisualStudio.Data;
// the code protects a connection string with this class before it hands it to the query builder.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Microsoft.VisualStudio.Data
{
    public static class DataProtection
    {
        /// <summary>
        /// The text encrypted for the current user, as base64.
        /// </summary>
        public static string EncryptString(string text)
        {
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(text), null, DataProtectionScope.CurrentUser));
        }
    }
}
