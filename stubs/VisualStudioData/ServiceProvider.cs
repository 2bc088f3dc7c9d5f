// Stand-in for Visual Studio, which can't be had here. No package serves Microsoft.VisualStudio.Data,
// so this file declares one of the types the code uses from it: a managed service provider over an
// OLE one (such as the DTE), which asks for each service by its type's GUID.
using System;
using System.Runtime.InteropServices;

namespace Microsoft.VisualStudio.Data
{
    public class ServiceProvider : IServiceProvider
    {
        private static Guid IUnknown = new Guid("00000000-0000-0000-C000-000000000046");

        private readonly Microsoft.VisualStudio.OLE.Interop.IServiceProvider serviceProvider;

        public ServiceProvider(Microsoft.VisualStudio.OLE.Interop.IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
        }

        /// <summary>
        /// Null when the provider has no such service.
        /// </summary>
        public object GetService(Type serviceType)
        {
            Guid service = serviceType.GUID;
            Guid unknown = IUnknown;
            IntPtr pointer;
            if (this.serviceProvider.QueryService(ref service, ref unknown, out pointer) != 0 || pointer == IntPtr.Zero)
            {
                return null;
            }

            try
            {
                return Marshal.GetObjectForIUnknown(pointer);
            }
            finally
            {
                Marshal.Release(pointer);
            }
        }
    }
}
