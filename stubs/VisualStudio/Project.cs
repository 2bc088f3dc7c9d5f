// Stand-in for Visual Studio, which can't be had here. This file holds the project over a real
// .csproj/.vbproj file or web site folder: its properties, globals, active configuration and code
// model language. Members nothing calls throw NotImplementedException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EnvDTE;

namespace VisualStudio.StandIn
{
    sealed class StandInProject : Project
    {
        public const string WebSiteKind = "{E24C65DC-7377-472B-9ABA-BC803B73C61A}";
        const string SilverlightProjectGuid = "{A1591282-1198-4647-A2B1-27E5FF5F6F3B}";
        static readonly string[] OutputTypes = { "WinExe", "Exe", "Library" };

        readonly StandInDte dte;
        readonly string name;
        readonly string uniqueName;
        readonly string kind;
        readonly string folder;
        readonly ProjectFile file;
        StandInGlobals globals;
        object automationObject;

        /// <param name="path">The project file, or the folder of a web site.</param>
        public StandInProject(StandInDte dte, string name, string uniqueName, string kind, string path)
        {
            this.dte = dte;
            this.name = name;
            this.uniqueName = uniqueName;
            this.kind = kind;
            if (kind == WebSiteKind)
            {
                this.folder = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar);
            }
            else
            {
                this.file = new ProjectFile(Path.GetFullPath(path));
                this.folder = this.file.Folder;
            }
        }

        /// <summary>
        /// The project's GUID in the solution file.
        /// </summary>
        internal string ProjectGuid { get; set; }

        internal StandInDte StandInDte
        {
            get { return this.dte; }
        }

        internal bool IsWebSite
        {
            get { return this.file == null; }
        }

        /// <summary>
        /// Null for a web site.
        /// </summary>
        internal ProjectFile File
        {
            get { return this.file; }
        }

        /// <summary>
        /// The project folder without a trailing separator.
        /// </summary>
        internal string Folder
        {
            get { return this.folder; }
        }

        /// <summary>
        /// The project folder with a trailing separator, as FullPath gives it.
        /// </summary>
        internal string FolderPath
        {
            get { return this.folder + Path.DirectorySeparatorChar; }
        }

        internal string ProjectTypeGuids
        {
            get { return this.IsWebSite ? WebSiteKind : this.file.ProjectTypeGuids; }
        }

        internal bool IsVisualBasic
        {
            get
            {
                return this.IsWebSite
                    ? Directory.EnumerateFiles(this.folder, "*.vb", SearchOption.AllDirectories).Any()
                    : this.file.IsVisualBasic;
            }
        }

        internal Version TargetFrameworkVersion
        {
            get { return this.IsWebSite ? WebConfig.GetTargetFramework(this.folder) : this.file.TargetFrameworkVersion; }
        }

        public string Name
        {
            get { return this.name; }
            // Setting the name throws here, whereas in Visual Studio setting a project's Name
            // renames the project.
            set { throw new NotImplementedException(); }
        }

        public string FileName
        {
            get { return this.IsWebSite ? this.FolderPath : this.file.FilePath; }
        }

        public string FullName
        {
            get { return this.FileName; }
        }

        public string UniqueName
        {
            get { return this.uniqueName; }
        }

        public string Kind
        {
            get { return this.kind; }
        }

        public DTE DTE
        {
            get { return this.dte; }
        }

        public Projects Collection
        {
            get { return this.dte.Solution.Projects; }
        }

        /// <summary>
        /// A VSLangProj.VSProject for a project file, a VsWebSite.VSWebSite for a web site.
        /// </summary>
        public object Object
        {
            get
            {
                if (this.automationObject == null)
                {
                    this.automationObject = this.IsWebSite
                        ? (object)new StandInWebSite(this)
                        : LocalInterop.Wrap(new StandInVSProject(this), "VSLangProj.VSProject");
                }

                return this.automationObject;
            }
        }

        public Properties Properties
        {
            get { return new StandInProperties(this.dte, this.IsWebSite ? this.GetWebSiteProperties() : this.GetProjectProperties()); }
        }

        public Globals Globals
        {
            get
            {
                if (this.globals == null)
                {
                    this.globals = new StandInGlobals(this.dte, this, this.file);
                }

                return this.globals;
            }
        }

        public ProjectItems ProjectItems
        {
            get { return StandInProjectItems.ForProject(this); }
        }

        public CodeModel CodeModel
        {
            get { return new StandInCodeModel(this); }
        }

        /// <summary>
        /// Debug is the active configuration; a web site has none.
        /// </summary>
        public ConfigurationManager ConfigurationManager
        {
            get { return this.IsWebSite ? null : new StandInConfigurationManager(this); }
        }

        /// <summary>
        /// This is null for every project here, whereas Visual Studio gives a project nested in a
        /// solution folder the ProjectItem of that folder.
        /// </summary>
        public ProjectItem ParentProjectItem
        {
            get { return null; }
        }

        /// <summary>
        /// Changes are saved as they are made, so saving has nothing left to write.
        /// </summary>
        public void Save(string FileName)
        {
        }

        public bool Saved
        {
            // The getter always returns true, and any value set is dropped. In Visual Studio,
            // Saved is false while the project has unsaved changes, and it can be set to mark the
            // project saved or unsaved.
            get { return true; }
            set { }
        }

        public bool IsDirty
        {
            // The getter always returns false, and any value set is dropped. In Visual Studio,
            // IsDirty follows the project's unsaved changes.
            get { return false; }
            set { }
        }

        List<StandInProperty> GetProjectProperties()
        {
            var properties = new List<StandInProperty>
            {
                new StandInProperty("FullPath", () => this.FolderPath),
                new StandInProperty("LocalPath", () => this.FolderPath),
                new StandInProperty("FileName", () => Path.GetFileName(this.file.FilePath)),
                new StandInProperty("URL", () => new Uri(this.FolderPath).AbsoluteUri),
                new StandInProperty("TargetFramework", () => ToNumber(this.file.TargetFrameworkVersion), v => this.file.TargetFrameworkVersion = FromNumber(Convert.ToUInt32(v))),
                new StandInProperty("TargetFrameworkMoniker", () => this.file.TargetFrameworkMoniker, v => this.file.TargetFrameworkMoniker = (string)v),
                new StandInProperty("OutputType", () => this.GetOutputType(), v => this.file.SetProperty("OutputType", OutputTypes[Convert.ToInt32(v)])),
                new StandInProperty("DefaultNamespace", () => this.file.GetProperty("RootNamespace")),
                new StandInProperty("OutputFileName", () => this.file.GetProperty("AssemblyName") + (this.GetOutputType() == 2 ? ".dll" : ".exe"))
            };

            // Every other plain MSBuild property, e.g. RootNamespace; a flavour such as Silverlight
            // also shows them under its own prefix, e.g. SilverlightProject.XapOutputs.
            bool silverlight = this.ProjectTypeGuids.IndexOf(SilverlightProjectGuid, StringComparison.OrdinalIgnoreCase) >= 0;
            foreach (var element in this.file.PlainProperties.ToList())
            {
                string propertyName = element.Name.LocalName;
                if (properties.Exists(p => p.Name == propertyName))
                {
                    continue;
                }

                Func<object> get = () => Typed(this.file.GetProperty(propertyName));
                Action<object> set = v => this.file.SetProperty(propertyName, v is bool ? v.ToString().ToLowerInvariant() : Convert.ToString(v));
                properties.Add(new StandInProperty(propertyName, get, set));
                if (silverlight)
                {
                    properties.Add(new StandInProperty("SilverlightProject." + propertyName, get, set));
                }
            }

            return properties;
        }

        List<StandInProperty> GetWebSiteProperties()
        {
            return new List<StandInProperty>
            {
                new StandInProperty("FullPath", () => this.FolderPath),
                new StandInProperty("LocalPath", () => this.FolderPath),
                new StandInProperty("FileName", () => Path.GetFileName(this.folder)),
                new StandInProperty("URL", () => new Uri(this.FolderPath).AbsoluteUri),
                new StandInProperty("CurrentWebsiteLanguage", () => this.IsVisualBasic ? "Visual Basic" : "Visual C#"),
                new StandInProperty("VsWebServerVPath", () => "/" + Path.GetFileName(this.folder)),
                new StandInProperty("TargetFramework", () => ToNumber(this.TargetFrameworkVersion)),
                new StandInProperty("TargetFrameworkMoniker", () => ".NETFramework,Version=v" + this.TargetFrameworkVersion.ToString(2))
            };
        }

        /// <summary>
        /// The prjOutputType number: 0 WinExe, 1 Exe, 2 Library; MSBuild builds an Exe when the
        /// file names none.
        /// </summary>
        int GetOutputType()
        {
            int index = Array.FindIndex(OutputTypes, t => string.Equals(t, this.file.GetProperty("OutputType"), StringComparison.OrdinalIgnoreCase));
            return index < 0 ? 1 : index;
        }

        /// <summary>
        /// The framework number Visual Studio gives: major in the high word, minor in the low one,
        /// e.g. 0x00040000 for v4.0 and 0x00030005 for v3.5.
        /// </summary>
        internal static uint ToNumber(Version version)
        {
            return (uint)((version.Major << 16) | version.Minor);
        }

        static Version FromNumber(uint number)
        {
            return new Version((int)(number >> 16), (int)(number & 0xFFFF));
        }

        static object Typed(string value)
        {
            bool flag;
            return value != null && bool.TryParse(value, out flag) ? (object)flag : value;
        }

        public void SaveAs(string NewFileName) { throw new NotImplementedException(); }
        public void Delete() { throw new NotImplementedException(); }
        public object get_Extender(string ExtenderName) { throw new NotImplementedException(); }
        public object ExtenderNames { get { throw new NotImplementedException(); } }
        public string ExtenderCATID { get { throw new NotImplementedException(); } }
    }

    /// <summary>
    /// A property with a getter and, unless it is read-only, a setter that writes the file.
    /// </summary>
    sealed class StandInProperty : Property
    {
        readonly Func<object> get;
        readonly Action<object> set;

        public StandInProperty(string name, Func<object> get, Action<object> set = null)
        {
            this.Name = name;
            this.get = get;
            this.set = set;
        }

        public string Name { get; private set; }

        public object Value
        {
            get
            {
                return this.get();
            }
            set
            {
                if (this.set == null)
                {
                    throw new InvalidOperationException("The property " + this.Name + " is read-only.");
                }

                this.set(value);
            }
        }

        public void let_Value(object lppvReturn)
        {
            this.Value = lppvReturn;
        }

        public object get_IndexedValue(object Index1, object Index2, object Index3, object Index4) { throw new NotImplementedException(); }
        public void set_IndexedValue(object Index1, object Index2, object Index3, object Index4, object Val) { throw new NotImplementedException(); }
        public short NumIndices { get { throw new NotImplementedException(); } }
        public object Application { get { throw new NotImplementedException(); } }
        public Properties Parent { get { throw new NotImplementedException(); } }
        public Properties Collection { get { throw new NotImplementedException(); } }
        public object Object { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public DTE DTE { get { throw new NotImplementedException(); } }
    }

    sealed class StandInProperties : Properties
    {
        readonly DTE dte;
        readonly List<StandInProperty> properties;

        public StandInProperties(DTE dte, List<StandInProperty> properties)
        {
            this.dte = dte;
            this.properties = properties;
        }

        public int Count
        {
            get { return this.properties.Count; }
        }

        public DTE DTE
        {
            get { return this.dte; }
        }

        /// <summary>
        /// By name, or by 1-based position; an unknown name throws, as in Visual Studio.
        /// </summary>
        public Property Item(object index)
        {
            var property = index is string
                ? this.properties.Find(p => p.Name == (string)index)
                : this.properties.ElementAtOrDefault(Convert.ToInt32(index) - 1);
            if (property == null)
            {
                throw new ArgumentException("No property " + index + ".");
            }

            return property;
        }

        public IEnumerator GetEnumerator()
        {
            return this.properties.GetEnumerator();
        }

        public object Application { get { throw new NotImplementedException(); } }
        public object Parent { get { throw new NotImplementedException(); } }
    }

    /// <summary>
    /// A project's global variables. Persisted ones live in the project file's
    /// ProjectExtensions/VisualStudio/UserProperties; a web site has no file, so its variables last
    /// as long as the run.
    /// </summary>
    sealed class StandInGlobals : Globals
    {
        readonly DTE dte;
        readonly object parent;
        readonly ProjectFile file;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        readonly HashSet<string> persisted = new HashSet<string>();

        public StandInGlobals(DTE dte, object parent, ProjectFile file)
        {
            this.dte = dte;
            this.parent = parent;
            this.file = file;
            var userProperties = file == null ? null : file.GetUserProperties(false);
            if (userProperties != null)
            {
                foreach (var attribute in userProperties.Attributes())
                {
                    this.values[attribute.Name.LocalName] = attribute.Value;
                    this.persisted.Add(attribute.Name.LocalName);
                }
            }
        }

        public object this[string VariableName]
        {
            get
            {
                object value;
                if (!this.values.TryGetValue(VariableName, out value))
                {
                    throw new ArgumentException("No global variable " + VariableName + ".");
                }

                return value;
            }
            set
            {
                // Each set goes through Write, which saves the project file at once when the name
                // persists. Visual Studio instead marks the project as changed and writes its
                // persisted globals when the project is saved.
                this.values[VariableName] = value;
                this.Write(VariableName);
            }
        }

        public bool get_VariableExists(string Name)
        {
            return this.values.ContainsKey(Name);
        }

        public bool get_VariablePersists(string VariableName)
        {
            return this.persisted.Contains(VariableName);
        }

        public void set_VariablePersists(string VariableName, bool value)
        {
            if (value)
            {
                this.persisted.Add(VariableName);
            }
            else
            {
                this.persisted.Remove(VariableName);
            }

            this.Write(VariableName);
        }

        public object VariableNames
        {
            get { return this.values.Keys.Cast<object>().ToArray(); }
        }

        public DTE DTE
        {
            get { return this.dte; }
        }

        public object Parent
        {
            get { return this.parent; }
        }

        void Write(string name)
        {
            if (this.file == null)
            {
                return;
            }

            bool persists = this.persisted.Contains(name);
            var userProperties = this.file.GetUserProperties(persists);
            if (userProperties == null || (!persists && userProperties.Attribute(name) == null))
            {
                return;
            }

            object value;
            userProperties.SetAttributeValue(name, persists && this.values.TryGetValue(name, out value) ? Convert.ToString(value) : null);
            this.file.Save();
        }
    }

    sealed class StandInConfigurationManager : ConfigurationManager
    {
        readonly StandInProject project;

        public StandInConfigurationManager(StandInProject project)
        {
            this.project = project;
        }

        public Configuration ActiveConfiguration
        {
            // The platform is fixed at Any CPU as well as the name at Debug, whatever
            // configurations the solution or file declares, and a new object is made on each read.
            // In Visual Studio, the active configuration is the one chosen for the solution.
            get { return new StandInConfiguration(this, this.project, "Debug", "Any CPU"); }
        }

        public DTE DTE
        {
            get { return this.project.DTE; }
        }

        public object Parent
        {
            get { return this.project; }
        }

        public IEnumerator GetEnumerator() { throw new NotImplementedException(); }
        public Configuration Item(object index, string Platform) { throw new NotImplementedException(); }
        public Configurations ConfigurationRow(string Name) { throw new NotImplementedException(); }
        public Configurations AddConfigurationRow(string NewName, string ExistingName, bool Propagate) { throw new NotImplementedException(); }
        public void DeleteConfigurationRow(string Name) { throw new NotImplementedException(); }
        public Configurations Platform(string Name) { throw new NotImplementedException(); }
        public Configurations AddPlatform(string NewName, string ExistingName, bool Propagate) { throw new NotImplementedException(); }
        public void DeletePlatform(string Name) { throw new NotImplementedException(); }
        public int Count { get { throw new NotImplementedException(); } }
        public object ConfigurationRowNames { get { throw new NotImplementedException(); } }
        public object PlatformNames { get { throw new NotImplementedException(); } }
        public object SupportedPlatforms { get { throw new NotImplementedException(); } }
    }

    /// <summary>
    /// One configuration; its properties are read from the project file's PropertyGroup for it.
    /// </summary>
    sealed class StandInConfiguration : Configuration
    {
        readonly StandInConfigurationManager manager;
        readonly StandInProject project;

        public StandInConfiguration(StandInConfigurationManager manager, StandInProject project, string configurationName, string platformName)
        {
            this.manager = manager;
            this.project = project;
            this.ConfigurationName = configurationName;
            this.PlatformName = platformName;
        }

        public string ConfigurationName { get; private set; }

        public string PlatformName { get; private set; }

        public Properties Properties
        {
            get
            {
                var file = this.project.File;
                // Only these three properties exist, so any other name, such as Optimize, throws
                // ArgumentException from StandInProperties.Item, and none of them has a setter, so
                // assigning a value throws InvalidOperationException. A Visual Studio
                // configuration offers many more properties, and they can be set. The lookup is
                // passed only the configuration name, not PlatformName.
                var properties = new List<StandInProperty>
                {
                    new StandInProperty("OutputPath", () => file.GetConfigurationProperty(this.ConfigurationName, "OutputPath") ?? @"bin\" + this.ConfigurationName + @"\"),
                    new StandInProperty("DefineConstants", () => file.GetConfigurationProperty(this.ConfigurationName, "DefineConstants") ?? string.Empty),
                    new StandInProperty("DebugSymbols", () => file.GetConfigurationProperty(this.ConfigurationName, "DebugSymbols") == "true")
                };
                return new StandInProperties(this.project.DTE, properties);
            }
        }

        public DTE DTE
        {
            get { return this.project.DTE; }
        }

        public ConfigurationManager Collection
        {
            get { return this.manager; }
        }

        public object Owner
        {
            get { return this.project; }
        }

        public vsConfigurationType Type { get { throw new NotImplementedException(); } }
        public bool IsBuildable { get { throw new NotImplementedException(); } }
        public bool IsRunable { get { throw new NotImplementedException(); } }
        public bool IsDeployable { get { throw new NotImplementedException(); } }
        public object Object { get { throw new NotImplementedException(); } }
        public object get_Extender(string ExtenderName) { throw new NotImplementedException(); }
        public object ExtenderNames { get { throw new NotImplementedException(); } }
        public string ExtenderCATID { get { throw new NotImplementedException(); } }
        public OutputGroups OutputGroups { get { throw new NotImplementedException(); } }
    }

    /// <summary>
    /// Only the project's language; there is no code model behind it.
    /// </summary>
    sealed class StandInCodeModel : CodeModel
    {
        readonly StandInProject project;

        public StandInCodeModel(StandInProject project)
        {
            this.project = project;
        }

        public string Language
        {
            get { return this.project.IsVisualBasic ? CodeModelLanguageConstants.vsCMLanguageVB : CodeModelLanguageConstants.vsCMLanguageCSharp; }
        }

        public bool IsCaseSensitive
        {
            get { return !this.project.IsVisualBasic; }
        }

        public DTE DTE
        {
            get { return this.project.DTE; }
        }

        public Project Parent
        {
            get { return this.project; }
        }

        public CodeType CodeTypeFromFullName(string Name) { throw new NotImplementedException(); }
        public CodeNamespace AddNamespace(string Name, object Location, object Position) { throw new NotImplementedException(); }
        public CodeClass AddClass(string Name, object Location, object Position, object Bases, object ImplementedInterfaces, vsCMAccess Access) { throw new NotImplementedException(); }
        public CodeInterface AddInterface(string Name, object Location, object Position, object Bases, vsCMAccess Access) { throw new NotImplementedException(); }
        public CodeFunction AddFunction(string Name, object Location, vsCMFunction Kind, object Type, object Position, vsCMAccess Access) { throw new NotImplementedException(); }
        public CodeVariable AddVariable(string Name, object Location, object Type, object Position, vsCMAccess Access) { throw new NotImplementedException(); }
        public CodeStruct AddStruct(string Name, object Location, object Position, object Bases, object ImplementedInterfaces, vsCMAccess Access) { throw new NotImplementedException(); }
        public CodeEnum AddEnum(string Name, object Location, object Position, object Bases, vsCMAccess Access) { throw new NotImplementedException(); }
        public CodeDelegate AddDelegate(string Name, object Location, object Type, object Position, vsCMAccess Access) { throw new NotImplementedException(); }
        public CodeAttribute AddAttribute(string Name, object Location, string Value, object Position) { throw new NotImplementedException(); }
        public void Remove(object Element) { throw new NotImplementedException(); }
        public bool IsValidID(string Name) { throw new NotImplementedException(); }
        public CodeTypeRef CreateCodeTypeRef(object Type) { throw new NotImplementedException(); }
        public CodeElements CodeElements { get { throw new NotImplementedException(); } }
    }
}
