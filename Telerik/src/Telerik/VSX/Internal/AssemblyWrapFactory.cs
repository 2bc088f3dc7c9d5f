/*
 * Hands out one shared AssemblyWrap per load string through a lazily created singleton, so each
 * string's cached name, trial flag and target runtime are computed once. Invalidate drops the
 * whole cache, while wraps already handed out keep their cached state.
 */
using System.Collections.Generic;

namespace Telerik.VSX.Internal
{
    class AssemblyWrapFactory
    {
        private static AssemblyWrapFactory instance;

        /// <summary>
        /// Keyed with the default string comparer, which is case-sensitive, so "C:\A.dll" and
        /// "c:\A.dll" get separate wraps.
        /// </summary>
        private IDictionary<string, AssemblyWrap> assemblyReferences;

        public static AssemblyWrapFactory Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new AssemblyWrapFactory();
                }
                return instance;
            }
            // Lets internal code swap the shared instance, which replaces every cached wrap at
            // once.
            internal set
            {
                instance = value;
            }
        }

        public IDictionary<string, AssemblyWrap> AssemblyReferences
        {
            get
            {
                if (this.assemblyReferences == null)
                {
                    this.assemblyReferences = new Dictionary<string, AssemblyWrap>();
                }

                return this.assemblyReferences;
            }
        }

        public AssemblyWrap GetAssembly(string loadInformation)
        {
            // Null or empty input returns null instead of a wrap.
            if (string.IsNullOrEmpty(loadInformation))
            {
                return null;
            }
            if (this.AssemblyReferences.ContainsKey(loadInformation))
            {
                return this.AssemblyReferences[loadInformation];
            }

            AssemblyWrap assemblyReference = new AssemblyWrap(loadInformation);
            this.AssemblyReferences.Add(loadInformation, assemblyReference);
            return assemblyReference;
        }

        /// <summary>
        /// Resets the stored assembly references and creates new ones when requested
        /// </summary>
        public void Invalidate()
        {
            this.assemblyReferences = null;
        }
    }
}
