// Stand-in for Visual Studio, which can't be had here. This file holds the data services Visual
// Studio offers a project: the connection service, over the connectionStrings of the project's
// web.config, and the dynamic type service, over the assemblies the project built or copied into its
// output folder (a web site's Bin). The code finds Visual Studio's designer assemblies by their
// names; here their stand-ins answer for them.
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Microsoft.VisualStudio.Shell.Design;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VSDesigner.VSDesignerPackage;

namespace VisualStudio.StandIn
{
    static class DataServices
    {
        static readonly Dictionary<string, Assembly> StandIns = new Dictionary<string, Assembly>
        {
            { "Microsoft.VSDesigner", typeof(DataConnection).Assembly },
            { "Microsoft.VisualStudio.DataDesign.Common", typeof(DataConnection).Assembly },
            { "Microsoft.VisualStudio.Shell.Design", typeof(DynamicTypeService).Assembly },
        };

        static bool resolving;

        /// <summary>
        /// Serves the data services, and answers for the designer assemblies of any version.
        /// </summary>
        public static void Add(StandInServiceProvider services)
        {
            services.Add(new StandInConnectionService(), typeof(IGlobalConnectionService));
            services.Add(new StandInDynamicTypeService(), typeof(DynamicTypeService));
            if (!resolving)
            {
                resolving = true;
                AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
                {
                    Assembly assembly;
                    return StandIns.TryGetValue(new AssemblyName(args.Name).Name, out assembly) ? assembly : null;
                };
            }
        }
    }

    sealed class StandInConnectionService : IGlobalConnectionService
    {
        public void RefreshApplicationSettings(IServiceProvider serviceProvider, EnvDTE.Project project)
        {
        }

        public DataConnection[] GetConnections(IServiceProvider serviceProvider, EnvDTE.Project project)
        {
            var section = WebConfig.GetSection(((StandInProject)project).Folder, false, "connectionStrings");
            if (section == null)
            {
                return new DataConnection[0];
            }

            return section.Elements("add")
                .Select(add => new DataConnection((string)add.Attribute("name"), (string)add.Attribute("providerName") ?? "System.Data.SqlClient", (string)add.Attribute("connectionString")) { Location = ConnectionLocation.ConnectionStrings })
                .ToArray();
        }

        public void AddConnectionToAppSettings(IServiceProvider serviceProvider, EnvDTE.Project project, DataConnection connection)
        {
            this.UpdateConnectionInAppSettings(serviceProvider, project, null, connection);
        }

        public void UpdateConnectionInAppSettings(IServiceProvider serviceProvider, EnvDTE.Project project, DataConnection existingConnection, DataConnection newConnection)
        {
            string folder = ((StandInProject)project).Folder;
            var section = WebConfig.GetSection(folder, true, "connectionStrings");
            var entry = new XElement("add", new XAttribute("name", newConnection.Name), new XAttribute("connectionString", newConnection.RunTimeConnectionString), new XAttribute("providerName", newConnection.ProviderName));
            var existing = existingConnection == null ? null : section.Elements("add").FirstOrDefault(add => (string)add.Attribute("name") == existingConnection.Name);
            if (existing == null)
            {
                section.Add(entry);
            }
            else
            {
                existing.ReplaceWith(entry);
            }

            WebConfig.Save(folder, section.Document);
            newConnection.Location = ConnectionLocation.ConnectionStrings;
        }

        /// <summary>
        /// A name the settings can hold: an identifier.
        /// </summary>
        public bool IsValidPropertyName(IServiceProvider serviceProvider, EnvDTE.Project project, string name)
        {
            return CodeGenerator.IsValidLanguageIndependentIdentifier(name);
        }
    }

    sealed class StandInDynamicTypeService : DynamicTypeService
    {
        public override ITypeDiscoveryService GetTypeDiscoveryService(IVsHierarchy hierarchy)
        {
            return new StandInTypeService(((StandInHierarchy)hierarchy).Project);
        }

        public override ITypeResolutionService GetTypeResolutionService(IVsHierarchy hierarchy, uint itemid)
        {
            return new StandInTypeService(((StandInHierarchy)hierarchy).Project);
        }
    }

    /// <summary>
    /// The public types of the assemblies in the project's output folder (a web site's Bin).
    /// </summary>
    sealed class StandInTypeService : ITypeDiscoveryService, ITypeResolutionService
    {
        readonly StandInProject project;

        public StandInTypeService(StandInProject project)
        {
            this.project = project;
        }

        /// <summary>
        /// A null baseType, which ITypeDiscoveryService takes to mean every type, is not handled
        /// here, and only the DLLs directly in the output folder are scanned, not the project's
        /// references.
        /// </summary>
        public ICollection GetTypes(Type baseType, bool excludeGlobalTypes)
        {
            string output = Path.Combine(this.project.Folder, (this.project.IsWebSite ? "Bin" : this.project.File.GetProperty("OutputPath") ?? "bin").Replace('\\', Path.DirectorySeparatorChar));
            var types = new List<Type>();
            if (!Directory.Exists(output))
            {
                return types;
            }

            foreach (string file in Directory.GetFiles(output, "*.dll"))
            {
                Assembly assembly = Assembly.LoadFrom(file);
                if (!excludeGlobalTypes || !assembly.GlobalAssemblyCache)
                {
                    types.AddRange(assembly.GetExportedTypes().Where(baseType.IsAssignableFrom));
                }
            }

            return types;
        }

        /// <summary>
        /// Every resolution member throws here, while Visual Studio's ITypeResolutionService
        /// resolves types and assemblies by name for the designers.
        /// </summary>
        public Assembly GetAssembly(AssemblyName name) { throw new NotImplementedException(); }
        public Assembly GetAssembly(AssemblyName name, bool throwOnError) { throw new NotImplementedException(); }
        public string GetPathOfAssembly(AssemblyName name) { throw new NotImplementedException(); }
        public Type GetType(string name) { throw new NotImplementedException(); }
        public Type GetType(string name, bool throwOnError) { throw new NotImplementedException(); }
        public Type GetType(string name, bool throwOnError, bool ignoreCase) { throw new NotImplementedException(); }
        public void ReferenceAssembly(AssemblyName name) { throw new NotImplementedException(); }
    }
}
