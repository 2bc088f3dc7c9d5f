using System;

namespace Telerik.VSX.Internal.ProjectManagement
{
    /// <summary>
    /// Base of the product parts' ProjectWrap classes. Each part names its main controls assembly;
    /// whether the project uses the product and which distribution build it references are read
    /// from the project's reference to that assembly.
    /// </summary>
    abstract class ProjectWrapUIComponentsBase : ProjectWrapBase, IProjectWrapUIComponents
    {
        protected ProjectWrapUIComponentsBase(EnvDTE.Project dteProject)
            : base(dteProject)
        {
        }

        /// <summary>
        /// Short name of the product's main controls assembly.
        /// </summary>
        public abstract string TelerikControlsAssemblyName { get; }

        public virtual bool IsTelerikEnabled
        {
            get { return this.GetAssemblyReference(this.TelerikControlsAssemblyName) != null; }
        }

        /// <summary>
        /// The framework the referenced distribution is built for. Distribution builds carry it in
        /// the revision of their version, e.g. 2012.1.215.40 is Net40 and 2012.1.215.1040 is
        /// Silverlight40. Unsupported when the project has no such reference or the version cannot
        /// be read.
        /// </summary>
        public virtual TargetFramework DistributionTargetFramework
        {
            get
            {
                var reference = this.GetAssemblyReference(this.TelerikControlsAssemblyName);
                Version version;
                if (reference == null || !Version.TryParse(reference.Version, out version) || version.Revision < 0)
                {
                    return TargetFramework.Unsupported;
                }

                return (TargetFramework)version.Revision;
            }
        }
    }
}
