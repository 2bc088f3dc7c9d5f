using System;
using System.Collections.Generic;
using System.IO;
using Telerik.VSX.DistributionListing.Serialization;
using Telerik.VSX.Internal;

namespace Telerik.VSX.DistributionListing
{
    /// <summary>
    /// One distribution of a product, found from its main assembly: the main assembly and the
    /// product assemblies beside it.
    /// </summary>
    public class Distribution
    {
        private Distribution(AssemblyWrap rootAssembly, IList<IDistributionItem> items)
        {
            this.RootAssembly = rootAssembly;
            this.Items = items;
        }

        public AssemblyWrap RootAssembly { get; private set; }

        /// <summary>
        /// The main assembly first.
        /// </summary>
        public IList<IDistributionItem> Items { get; private set; }

        /// <summary>
        /// The distribution of the main assembly: for a main assembly loaded from a file, with the
        /// assemblies in its folder that the description names (with no description, those whose
        /// names start with the main assembly's, e.g. Telerik.Web.UI.Skins beside Telerik.Web.UI);
        /// for one from the GAC, the main assembly alone.
        /// </summary>
        public static Distribution CreateDistribution(string mainAssemblyLoadInformation, DistributionInfo distributionInfo)
        {
            AssemblyWrap rootAssembly = AssemblyWrapFactory.Instance.GetAssembly(mainAssemblyLoadInformation);
            List<IDistributionItem> items = new List<IDistributionItem> { new DistributionItem(rootAssembly) };
            foreach (string loadInformation in GetSiblingLoadInformations(rootAssembly, distributionInfo))
            {
                AssemblyWrap assembly = AssemblyWrapFactory.Instance.GetAssembly(loadInformation);
                if (assembly.Valid)
                {
                    items.Add(new DistributionItem(assembly));
                }
            }

            return new Distribution(rootAssembly, items);
        }

        private static IEnumerable<string> GetSiblingLoadInformations(AssemblyWrap rootAssembly, DistributionInfo distributionInfo)
        {
            string rootName = rootAssembly.AssemblyName.Name;
            if (rootAssembly.Type == AssemblyWrapType.Path)
            {
                string folder = Path.GetDirectoryName(rootAssembly.LoadInformation);
                foreach (string file in Directory.GetFiles(folder, "*.dll"))
                {
                    string name = Path.GetFileNameWithoutExtension(file);
                    bool described = distributionInfo != null
                        ? distributionInfo.AssemblyNames.Exists(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase))
                        : name.StartsWith(rootName + ".", StringComparison.OrdinalIgnoreCase);
                    if (described && !string.Equals(name, rootName, StringComparison.OrdinalIgnoreCase))
                    {
                        yield return file;
                    }
                }
            }
        }
    }

    public interface IDistributionItem
    {
        string Name { get; }
    }

    /// <summary>
    /// An assembly of a distribution.
    /// </summary>
    public class DistributionItem : IDistributionItem
    {
        public DistributionItem(AssemblyWrap assemblyWrap)
        {
            this.AssemblyWrap = assemblyWrap;
        }

        public AssemblyWrap AssemblyWrap { get; private set; }

        public string Name
        {
            get { return this.AssemblyWrap.AssemblyName.Name; }
        }
    }
}
