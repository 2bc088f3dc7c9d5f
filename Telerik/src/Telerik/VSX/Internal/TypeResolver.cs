using System;
using System.Collections.Generic;
using System.Reflection;

namespace Telerik.VSX.Internal
{
    /// <summary>
    /// Finds the types that scenario files name: first in the assemblies the products register,
    /// then through Type.GetType.
    /// </summary>
    public class TypeResolver
    {
        private const string SystemTypeNameFormat = "System.{0}";
        private static TypeResolver instance;
        private readonly List<Assembly> searchedAssemblies = new List<Assembly>();

        public static TypeResolver Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new TypeResolver();
                }
                return instance;
            }
        }

        public IList<Assembly> SearchedAssebmlies
        {
            get { return this.searchedAssemblies.AsReadOnly(); }
        }

        /// <summary>
        /// An assembly already in the list is not added again.
        /// </summary>
        public void SafeAddAssembly(Assembly assembly)
        {
            if (!this.searchedAssemblies.Contains(assembly))
            {
                this.searchedAssemblies.Add(assembly);
            }
        }

        /// <summary>
        /// Returns null when no registered assembly and no loaded one knows the name.
        /// </summary>
        public static Type GetTypeFromString(string typeName)
        {
            foreach (Assembly assembly in Instance.searchedAssemblies)
            {
                Type type = assembly.GetType(typeName, false);
                if (type != null)
                {
                    return type;
                }
            }
            return Type.GetType(typeName, false);
        }

        /// <summary>
        /// Every TypeCode but Empty names a type of the System namespace, e.g. Int32 gives int.
        /// </summary>
        public static Type GetTypeFromTypeCode(TypeCode typeCode)
        {
            return Type.GetType(string.Format(SystemTypeNameFormat, typeCode), false);
        }
    }
}
