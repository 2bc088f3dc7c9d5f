using System;

namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    /// <summary>
    /// One installed distribution, given by its main identifier assembly: a file path for a
    /// distribution found in a folder, a display name for one found in the global assembly cache.
    /// </summary>
    public class DistributionToken
    {
        private readonly string loadInformation;

        internal DistributionToken(string name, string title, Version version, DistributionKind kind, DistributionConfiguration configuration, string loadInformation)
        {
            this.Name = name;
            this.Title = title;
            this.Version = version;
            this.Kind = kind;
            this.Configuration = configuration;
            this.loadInformation = loadInformation;
        }

        /// <summary>
        /// The product's distribution name, e.g. "RCWF"; the same for every distribution of a product.
        /// </summary>
        public string Name { get; private set; }

        public string Title { get; private set; }

        public Version Version { get; private set; }

        public DistributionKind Kind { get; private set; }

        public DistributionConfiguration Configuration { get; private set; }

        public string GetLoadInformation()
        {
            return this.loadInformation;
        }

        public override string ToString()
        {
            return this.Title;
        }
    }
}
