using System;

using System.Reflection;

namespace Telerik.VSX.Internal.Helpers
{
    /// <summary>
    /// Answers load requests for the assembly named by the constant below with a copy already
    /// loaded in the AppDomain.
    /// </summary>
    class WinControlsAssemblyResolver
    {
        const string TelerikVSXControlsAssemblyNameString = "Telerik.VSX.Controls";

        static bool subscribed;

        static WinControlsAssemblyResolver()
        {
            subscribed = false;
        }

        public static void Subscribe()
        {
            // The flag keeps the handler from being added twice. Removing a handler that was never
            // added does nothing.
            if (!subscribed)
            {
                AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolve);
            }
            subscribed = true;
        }

        public static void Unsubscribe()
        {
            AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(AssemblyResolve);
        }

        /// <summary>
        /// Resolves the assembly when the it cannot be found. 
        /// </summary>
        private static Assembly AssemblyResolve(object sender, ResolveEventArgs args)
        {
            //ignore other references
            if (!args.Name.StartsWith(TelerikVSXControlsAssemblyNameString))
            {
                return null;
            }

            //look for the assembly in the AppDomain assemblies
            foreach(var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                // Exact, case-sensitive full-name match, so a request for another version is not
                // satisfied here.
                if (assembly.FullName == args.Name)
                {
                    return assembly;
                }
            }

            // if the assembly has not been found return null and let the rest of the 
            // strategies handle the process. 

            return null;
        }
    }
}
