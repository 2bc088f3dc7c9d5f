using System.Reflection;
using System.Text;

namespace Telerik.VSX.Helpers
{
    public static class AssemblyNameExtensions
    {
        /// <summary>
        /// The public key token as lower-case hex, e.g. "b77a5c561934e089"; empty for an unsigned
        /// assembly.
        /// </summary>
        public static string GetPublicKeyTokenString(this AssemblyName assemblyName)
        {
            StringBuilder text = new StringBuilder();
            foreach (byte b in assemblyName.GetPublicKeyToken() ?? new byte[0])
            {
                text.Append(b.ToString("x2"));
            }

            return text.ToString();
        }
    }
}
