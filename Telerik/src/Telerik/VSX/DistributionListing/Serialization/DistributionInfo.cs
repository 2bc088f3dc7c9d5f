using System.Collections.Generic;
using System.Xml.Serialization;

namespace Telerik.VSX.DistributionListing.Serialization
{
    /// <summary>
    /// What a product's distribution holds: the simple names of the assemblies that ship beside
    /// its main assembly, e.g. a separate skins assembly.
    /// </summary>
    public class DistributionInfo
    {
        public DistributionInfo()
        {
            this.AssemblyNames = new List<string>();
        }

        [XmlArrayItem("Assembly")]
        public List<string> AssemblyNames { get; set; }
    }
}
