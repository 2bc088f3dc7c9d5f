/*
 * Wraps one assembly reference of a VSWebSite project for the shared reference base class. Version
 * and public key token are read from the referenced file on disk. Load information is the strong
 * name for AssemblyReferenceConfig references, which Type reports as GAC, and the full file path
 * for all others. Retrieve finds a reference by name, and AddReference and RemoveReference work
 * through the site's References collection.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using EnvDTE;
using Telerik.VSX;
using Telerik.VSX.Helpers;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using VsWebSite;

namespace Telerik.Web.UI.VSX.ProjectConfigurators
{
    internal class WebSiteProjectAssemblyReference : ProjectAssemblyReferenceBase
    {
        private const string DllExtension = ".dll";
        private const string BinItem = "Bin";
        private const string AutoRefreshPathProperty = "AutoRefreshPath";

        public WebSiteProjectAssemblyReference(Project project, AssemblyReference reference)
            : base(project, reference)
        {
        }

        public override string Version
        {
            get
            {
                AssemblyName assemblyName;
                // Null when the file is missing or cannot be read as an assembly.
                if (!TryGetAssemblyName(out assemblyName))
                {
                    return null;
                }

                return assemblyName.Version.ToString();
            }
        }

        private bool TryGetAssemblyName(out AssemblyName assemblyName)
        {
            // The file must exist, and any exception from GetAssemblyName, such as a file that is
            // not a managed assembly, is swallowed and reported as false.
            if (System.IO.File.Exists(Reference.FullPath))
            {
                try
                {
                    assemblyName = AssemblyName.GetAssemblyName(Reference.FullPath);
                    return true;
                }
                catch { }
            }

            assemblyName = null;
            return false;
        }

        public string ReferenceName
        {
            // An empty string when there is no reference, so Name never returns null from here.
            get { return Reference != null ? Reference.Name : string.Empty; }
        }

        public override string PublicKeyToken
        {
            get
            {
                AssemblyName assemblyName;
                if (!TryGetAssemblyName(out assemblyName))
                {
                    return null;
                }

                return assemblyName.GetPublicKeyTokenString();
            }
        }

        public override string Name
        {
            get { return ReferenceName; }
        }

        public AssemblyWrapType Type
        {
            get
            {
                // A missing reference counts as a path reference.
                if (Reference == null)
                {
                    return AssemblyWrapType.Path;
                }

                if (Reference.ReferenceKind == AssemblyReferenceType.AssemblyReferenceConfig)
                    return AssemblyWrapType.GAC;
                return AssemblyWrapType.Path;
            }
        }

        public override string LoadInformation
        {
            get
            {
                // Path references give the file path and config references give the strong name,
                // which match what AddReference passes to AddFromFile and AddFromGAC.
                return (this.Type == AssemblyWrapType.Path) ? Reference.FullPath : Reference.StrongName;

            }
        }

        public string AutoRefreshPath
        {
            get
            {
                try
                {
                    // Walks from the Bin folder item to the "<name>.dll" item and then to its
                    // AutoRefreshPath property, so the name "Telerik.Web.UI" looks for
                    // "Telerik.Web.UI.dll". Any missing item or property along the way yields an
                    // empty string.
                    return base.Project.ProjectItems.Item(BinItem).ProjectItems
                        .Item(ReferenceName + DllExtension).Properties.Item(AutoRefreshPathProperty).Value.ToString();
                }
                catch
                {
                    return string.Empty;
                }
            }
        }

        private VSWebSite Project
        {
            // Hides base.Project and is null when the project's object is not a web site;
            // AutoRefreshPath uses base.Project to reach the EnvDTE items instead.
            get { return base.Project.Object as VSWebSite; }
        }

        private AssemblyReference Reference
        {
            get { return (AssemblyReference)base.Reference; }
        }


        /// <summary>Tries to retrieve the reference to the given assembly in the web site project.</summary>
        /// <returns>Reference or <c>null</c>.</returns>
        public static WebSiteProjectAssemblyReference Retrieve(Project project, string assemblyName)
        {
            // Projects that are not web sites return null without searching.
            if (!(project.Object is VSWebSite))
            {
                return null;
            }

            VSWebSite webSite = (VSWebSite)project.Object;

            AssemblyReference reference;
            if (TryGetReference(webSite, assemblyName, out reference))
            {
                return new WebSiteProjectAssemblyReference(project, reference);
            }

            return null;
        }


        protected override object AddReference(AssemblyWrap assemblyReference)
        {
            // GAC wraps are added by strong name from the GAC, and every other kind is added from
            // the file path.
            if (assemblyReference.Type == AssemblyWrapType.GAC)
            {
                return this.Project.References.AddFromGAC(assemblyReference.LoadInformation);
            }

            return this.Project.References.AddFromFile(assemblyReference.LoadInformation);
        }

        protected override void RemoveReference()
        {
            // Without a reference there is nothing to remove, and a COM failure during removal is
            // swallowed, so callers cannot tell whether the removal took effect.
            if (Reference == null)
            {
                return;
            }

            try
            {
                Reference.Remove();
            }
            catch (COMException)
            {
                // Some COM exception occurred. Probably not in a good state.
            }
        }

        #region Statics

        private static bool TryGetReference(VSWebSite webSite, string referenceName, out AssemblyReference reference)
        {
            reference = null;

            foreach (AssemblyReference currentReference in webSite.References)
            {
                // Names are compared exactly and case-sensitively; the first match is then fetched
                // again through Item by the same name.
                if (currentReference.Name == referenceName)
                {
                    reference = webSite.References.Item(referenceName);
                    return true;
                }
            }

            return false;
        }

        #endregion
    }
}
