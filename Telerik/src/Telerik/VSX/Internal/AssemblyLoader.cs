using System;
using System.IO;
using System.Reflection;

namespace Telerik.VSX.Internal
{
    /// <summary>
    /// Loads assemblies for inspection only. Load information is a rooted file path or a display
    /// name; both methods return null when the assembly cannot be loaded.
    /// </summary>
    class AssemblyLoader
    {
        private static AssemblyLoader instance;

        public static AssemblyLoader Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new AssemblyLoader();
                }
                return instance;
            }
        }

        public virtual Assembly ReflectionOnlyLoad(string loadInformation)
        {
            try
            {
                if (AssemblyWrap.IsPath(loadInformation))
                {
                    return Assembly.ReflectionOnlyLoadFrom(loadInformation);
                }
                return Assembly.ReflectionOnlyLoad(loadInformation);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// A file is loaded from a copy of its bytes, so the file itself stays unlocked.
        /// </summary>
        public virtual Assembly ReflectionOnlyLoadFromShadowCopy(string loadInformation)
        {
            if (!AssemblyWrap.IsPath(loadInformation))
            {
                return this.ReflectionOnlyLoad(loadInformation);
            }

            try
            {
                return Assembly.ReflectionOnlyLoad(File.ReadAllBytes(loadInformation));
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
