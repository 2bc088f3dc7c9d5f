/*
 * Redirects requests for the version 10.0 text templating assembly to the version 11.0 assembly
 * through the AppDomain's AssemblyResolve event. A static flag keeps Subscribe from attaching the
 * handler more than once, and Unsubscribe detaches it and clears the flag.
 */
using System;

using System.Reflection;

namespace Telerik.VSX.Internal.Helpers
{
    class TextTemplatingAssemblyResolver
    {
        const string MicrosoftVisualStudioTextTemplating10AssemblyNameAsString = "Microsoft.VisualStudio.TextTemplating.10.0";
        const string MicrosoftVisualStudioTextTemplating11FullyQualifiedName = "Microsoft.VisualStudio.TextTemplating.11.0, Version=11.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a, processorArchitecture=MSIL";

        static bool subscribed;

        static TextTemplatingAssemblyResolver()
        {
            subscribed = false;
        }

        public static void Subscribe()
        {
            // Without this check, a second Subscribe would attach the handler twice.
            if (!subscribed)
            {
                AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolve);
            }
            subscribed = true;
        }

        public static void Unsubscribe()
        {
            AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(AssemblyResolve);
            subscribed = false;
        }

        /// <summary>
        /// Resolves the assembly when the it cannot be found. 
        /// </summary>
        private static Assembly AssemblyResolve(object sender, ResolveEventArgs args)
        {
            //ignore other references
            if (!args.Name.StartsWith(MicrosoftVisualStudioTextTemplating10AssemblyNameAsString))
            {
                // Returning null leaves every other name to other handlers and to normal probing.
                return null;
            }

            // The match is by prefix, so a full display name of the 10.0 assembly with any version
            // or key qualifiers is answered with the 11.0 assembly.
            return Assembly.Load(MicrosoftVisualStudioTextTemplating11FullyQualifiedName);

        }
    }
}
