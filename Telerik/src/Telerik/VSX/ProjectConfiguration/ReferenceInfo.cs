using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.VSX.ProjectConfiguration
{
    /// <summary>
    /// What a reference manager's checker is told about one existing project reference; the values
    /// are read once, when the reference is looked at.
    /// </summary>
    public class ReferenceInfo
    {
        public ReferenceInfo(ProjectAssemblyReferenceBase reference)
        {
            this.Name = reference.Name;
            this.Version = reference.Version;
            this.PublicKeyToken = reference.PublicKeyToken;
            this.LoadInformation = reference.LoadInformation;
        }

        public string Name { get; private set; }

        public string Version { get; private set; }

        public string PublicKeyToken { get; private set; }

        /// <summary>
        /// A file path or an assembly display name.
        /// </summary>
        public string LoadInformation { get; private set; }
    }
}
