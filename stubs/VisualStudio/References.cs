// Stand-in for Visual Studio, which can't be had here. This file holds the VSLangProj project object
// of a .csproj/.vbproj: its references are the project file's Reference items, and adding (a project
// as a ProjectReference item), removing or changing one saves the file. The core receives these
// objects through LocalInterop. Members nothing calls throw NotImplementedException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using EnvDTE;
using VSLangProj;
using VSLangProj80;

namespace VisualStudio.StandIn
{
    sealed class StandInVSProject : VSProject
    {
        readonly StandInProject project;

        public StandInVSProject(StandInProject project)
        {
            this.project = project;
        }

        public References References
        {
            get { return new StandInReferences(this.project, this); }
        }

        public Project Project
        {
            get { return this.project; }
        }

        public DTE DTE
        {
            get { return this.project.DTE; }
        }

        public ProjectItem CreateWebReferencesFolder() { throw new NotImplementedException(); }
        public ProjectItem AddWebReference(string bstrUrl) { throw new NotImplementedException(); }
        public void Refresh() { throw new NotImplementedException(); }
        public void CopyProject(string bstrDestFolder, string bstrDestUNCPath, prjCopyProjectOption copyProjectOption, string bstrUsername, string bstrPassword) { throw new NotImplementedException(); }
        public void Exec(prjExecCommand command, int bSuppressUI, object varIn, out object pVarOut) { throw new NotImplementedException(); }
        public void GenerateKeyPairFiles(string strPublicPrivateFile, string strPublicOnlyFile) { throw new NotImplementedException(); }
        public string GetUniqueFilename(object pDispatch, string bstrRoot, string bstrDesiredExt) { throw new NotImplementedException(); }
        public BuildManager BuildManager { get { throw new NotImplementedException(); } }
        public ProjectItem WebReferencesFolder { get { throw new NotImplementedException(); } }
        public string TemplatePath { get { throw new NotImplementedException(); } }
        public bool WorkOffline { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public Imports Imports { get { throw new NotImplementedException(); } }
        public VSProjectEvents Events { get { throw new NotImplementedException(); } }
    }

    sealed class StandInReferences : References
    {
        readonly StandInProject project;
        readonly StandInVSProject parent;

        public StandInReferences(StandInProject project, StandInVSProject parent)
        {
            this.project = project;
            this.parent = parent;
        }

        List<StandInReference> List
        {
            get { return this.project.File.Items("Reference").Select(e => new StandInReference(this.project, this, e)).ToList(); }
        }

        public int Count
        {
            get { return this.List.Count; }
        }

        public object Parent
        {
            get { return this.parent; }
        }

        public Project ContainingProject
        {
            get { return this.project; }
        }

        public DTE DTE
        {
            get { return this.project.DTE; }
        }

        /// <summary>
        /// By name, ignoring case, or by 1-based position; anything else throws.
        /// </summary>
        public Reference Item(object index)
        {
            var reference = index is string ? this.Find((string)index) : this.List.ElementAtOrDefault(Convert.ToInt32(index) - 1);
            if (reference == null)
            {
                throw new ArgumentException("No reference " + index + ".");
            }

            return reference;
        }

        public Reference Find(string bstrIdentity)
        {
            return this.List.Find(r => string.Equals(r.Name, bstrIdentity, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerator GetEnumerator()
        {
            return this.List.GetEnumerator();
        }

        /// <summary>
        /// Adds an assembly by file path or by name. A file is referenced by its full name with a
        /// HintPath relative to the project and SpecificVersion False, as Visual Studio writes a
        /// browsed reference; a name is written as given. An existing reference of the same name is
        /// pointed at the new assembly instead of being doubled.
        /// </summary>
        public Reference Add(string bstrPath)
        {
            var file = this.project.File;
            bool isFile = System.IO.File.Exists(bstrPath);
            string include = isFile ? AssemblyName.GetAssemblyName(bstrPath).FullName : bstrPath;
            string name = include.Split(',')[0].Trim();

            var existing = (StandInReference)this.Find(name);
            var element = existing != null ? existing.Element : file.AddItem("Reference", include);
            element.SetAttributeValue("Include", include);
            element.SetElementValue(file.ElementName("SpecificVersion"), isFile ? "False" : null);
            element.SetElementValue(file.ElementName("HintPath"), isFile ? MakeRelative(this.project.FolderPath, bstrPath) : null);
            file.Save();
            return new StandInReference(this.project, this, element);
        }

        /// <summary>
        /// Adds a ProjectReference to the project's file, by its path relative to this project, its
        /// GUID and name, as Visual Studio writes one, and saves the file. Returns null: the
        /// references this stand-in lists are the Reference items.
        /// </summary>
        public Reference AddProject(Project pProject)
        {
            var referenced = (StandInProject)pProject;
            var file = this.project.File;
            var element = file.AddItem("ProjectReference", MakeRelative(this.project.FolderPath, referenced.FileName));
            element.Add(new XElement(file.ElementName("Project"), referenced.ProjectGuid), new XElement(file.ElementName("Name"), referenced.Name));
            file.Save();
            return null;
        }

        static string MakeRelative(string folder, string path)
        {
            var relative = new Uri(folder).MakeRelativeUri(new Uri(System.IO.Path.GetFullPath(path)));
            return Uri.UnescapeDataString(relative.ToString()).Replace('/', '\\');
        }

        public Reference AddActiveX(string bstrTypeLibGuid, int lMajorVer, int lMinorVer, int lLocaleId, string bstrWrapperTool) { throw new NotImplementedException(); }
    }

    /// <summary>
    /// One Reference item. The file is found by its HintPath, else among the runtime's own
    /// assemblies, else in the GAC; an unresolved reference has an empty Path, as in Visual Studio.
    /// </summary>
    sealed class StandInReference : Reference3
    {
        readonly StandInProject project;
        readonly StandInReferences collection;
        readonly XElement element;

        public StandInReference(StandInProject project, StandInReferences collection, XElement element)
        {
            this.project = project;
            this.collection = collection;
            this.element = element;
        }

        internal XElement Element
        {
            get { return this.element; }
        }

        string Include
        {
            get { return (string)this.element.Attribute("Include"); }
        }

        public string Name
        {
            get { return this.Include.Split(',')[0].Trim(); }
        }

        public string Identity
        {
            get { return this.Name; }
        }

        public string Path
        {
            get
            {
                var hintPathFile = this.HintPathFile;
                if (hintPathFile != null)
                {
                    return hintPathFile;
                }

                var runtimePath = System.IO.Path.Combine(RuntimeEnvironment.GetRuntimeDirectory(), this.Name + ".dll");
                if (System.IO.File.Exists(runtimePath))
                {
                    return runtimePath;
                }

                try
                {
                    return Assembly.ReflectionOnlyLoad(this.Include).Location;
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// The file the HintPath names, when it exists.
        /// </summary>
        string HintPathFile
        {
            get
            {
                var hintPath = (string)this.element.Element(this.project.File.ElementName("HintPath"));
                if (string.IsNullOrEmpty(hintPath))
                {
                    return null;
                }

                var fullPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(this.project.FolderPath, hintPath.Replace('\\', System.IO.Path.DirectorySeparatorChar)));
                return System.IO.File.Exists(fullPath) ? fullPath : null;
            }
        }

        /// <summary>
        /// The resolved file's name, else the one written in the item.
        /// </summary>
        AssemblyName AssemblyName
        {
            get
            {
                try
                {
                    var path = this.Path;
                    return path.Length > 0 ? AssemblyName.GetAssemblyName(path) : new AssemblyName(this.Include);
                }
                catch (Exception)
                {
                    return new AssemblyName(this.Name);
                }
            }
        }

        public string Version
        {
            get { return (this.AssemblyName.Version ?? new Version(0, 0, 0, 0)).ToString(); }
        }

        public string PublicKeyToken
        {
            get
            {
                var token = this.AssemblyName.GetPublicKeyToken();
                return token == null ? string.Empty : string.Concat(token.Select(b => b.ToString("x2")));
            }
        }

        public bool StrongName
        {
            get { return this.PublicKeyToken.Length > 0; }
        }

        public string Culture
        {
            get { return this.AssemblyName.CultureName ?? string.Empty; }
        }

        public int MajorVersion
        {
            get { return new Version(this.Version).Major; }
        }

        public int MinorVersion
        {
            get { return new Version(this.Version).Minor; }
        }

        public int BuildNumber
        {
            get { return new Version(this.Version).Build; }
        }

        public int RevisionNumber
        {
            get { return new Version(this.Version).Revision; }
        }

        public bool Resolved
        {
            get { return this.Path.Length > 0; }
        }

        /// <summary>
        /// The item's Private value; without one, an assembly found by HintPath is copied and a
        /// runtime or GAC assembly is not.
        /// </summary>
        public bool CopyLocal
        {
            get
            {
                var value = (string)this.element.Element(this.project.File.ElementName("Private"));
                if (value != null)
                {
                    return bool.Parse(value);
                }

                return this.HintPathFile != null;
            }
            set
            {
                this.Write("Private", value);
            }
        }

        /// <summary>
        /// The item's SpecificVersion value; without one, true when the item names a version.
        /// </summary>
        public bool SpecificVersion
        {
            get
            {
                var value = (string)this.element.Element(this.project.File.ElementName("SpecificVersion"));
                return value != null ? bool.Parse(value) : this.Include.Contains("Version=");
            }
            set
            {
                this.Write("SpecificVersion", value);
            }
        }

        public prjReferenceType Type
        {
            get { return prjReferenceType.prjReferenceTypeAssembly; }
        }

        public Project ContainingProject
        {
            get { return this.project; }
        }

        public Project SourceProject
        {
            get { return null; }
        }

        public References Collection
        {
            get { return this.collection; }
        }

        public DTE DTE
        {
            get { return this.project.DTE; }
        }

        /// <summary>
        /// Removes the item from the project file and saves it.
        /// </summary>
        public void Remove()
        {
            this.project.File.RemoveItem(this.element);
            this.project.File.Save();
        }

        void Write(string name, bool value)
        {
            this.element.SetElementValue(this.project.File.ElementName(name), value ? "True" : "False");
            this.project.File.Save();
        }

        public object get_Extender(string ExtenderName) { throw new NotImplementedException(); }
        public string Description { get { throw new NotImplementedException(); } }
        public object ExtenderNames { get { throw new NotImplementedException(); } }
        public string ExtenderCATID { get { throw new NotImplementedException(); } }
        public string RuntimeVersion { get { throw new NotImplementedException(); } }
        public string SubType { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public bool Isolated { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public string Aliases { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public uint RefType { get { throw new NotImplementedException(); } }
        public bool AutoReferenced { get { throw new NotImplementedException(); } }
    }
}
