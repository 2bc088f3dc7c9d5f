// Stand-in for Visual Studio, which can't be had here. This file holds the solution over a real .sln
// file, its projects, and the shell's solution service with the project hierarchies the core asks
// for project type GUIDs. Members nothing calls throw NotImplementedException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using EnvDTE;
using Microsoft.VisualStudio.Shell.Interop;

namespace VisualStudio.StandIn
{
    sealed class StandInSolution : Solution
    {
        const string SolutionFolderType = "{2150E333-8FDC-42A3-9474-1A3956D46DE8}";
        static readonly Regex ProjectLine = new Regex("^Project\\(\"(?<type>[^\"]+)\"\\)\\s*=\\s*\"(?<name>[^\"]*)\",\\s*\"(?<path>[^\"]*)\",\\s*\"(?<guid>[^\"]+)\"");

        readonly StandInDte dte;
        readonly string fullName;
        readonly List<string> lines;
        readonly List<StandInProject> projects = new List<StandInProject>();

        /// <summary>
        /// Opens the folder's .sln. A folder without one gets one, as Visual Studio makes when it
        /// opens a project: it lists the .csproj/.vbproj files in the folder and its subfolders, and
        /// the subfolders that hold a web.config and no project file as web sites.
        /// </summary>
        public StandInSolution(StandInDte dte, string folder)
        {
            this.dte = dte;
            folder = Path.GetFullPath(folder);
            this.fullName = Directory.GetFiles(folder, "*.sln").OrderBy(f => f).FirstOrDefault();
            if (this.fullName == null)
            {
                this.fullName = Path.Combine(folder, Path.GetFileName(folder.TrimEnd(Path.DirectorySeparatorChar)) + ".sln");
                this.lines = NewSolutionLines(dte.Version);
                foreach (string path in FindProjects(folder))
                {
                    this.Add(path);
                }

                this.SaveFile();
                return;
            }

            this.lines = File.ReadAllLines(this.fullName).ToList();
            foreach (string line in this.lines)
            {
                var match = ProjectLine.Match(line);
                string type = match.Groups["type"].Value.ToUpperInvariant();
                string path = match.Groups["path"].Value;
                // Solution folders, projects given by URL and projects whose path is not on disk
                // are dropped here, whereas Visual Studio lists solution folders among the
                // projects and keeps a missing project in the solution as unavailable.
                if (!match.Success || type == SolutionFolderType || path.Contains("://"))
                {
                    continue;
                }

                string fullPath = Path.GetFullPath(Path.Combine(this.Folder, path.Replace('\\', Path.DirectorySeparatorChar)));
                if (!File.Exists(fullPath) && !Directory.Exists(fullPath))
                {
                    Console.WriteLine("[Solution] The project " + path + " is not on disk; it is left out.");
                    continue;
                }

                string uniqueName = type == StandInProject.WebSiteKind ? fullPath.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar : path;
                this.projects.Add(new StandInProject(dte, match.Groups["name"].Value, uniqueName, type, fullPath) { ProjectGuid = match.Groups["guid"].Value });
            }
        }

        internal string Folder
        {
            get { return Path.GetDirectoryName(this.fullName); }
        }

        internal IList<StandInProject> StandInProjects
        {
            get { return this.projects; }
        }

        public string FullName
        {
            get { return this.fullName; }
        }

        public string FileName
        {
            get { return this.fullName; }
        }

        public bool IsOpen
        {
            // Fixed at true, since the constructor always opens or makes a solution; in Visual
            // Studio it is false while no solution is open.
            get { return true; }
        }

        public int Count
        {
            get { return this.projects.Count; }
        }

        public Projects Projects
        {
            get { return new StandInProjects(this); }
        }

        public DTE DTE
        {
            get { return this.dte; }
        }

        public DTE Parent
        {
            get { return this.dte; }
        }

        public Project Item(object index)
        {
            return this.Projects.Item(index);
        }

        public IEnumerator GetEnumerator()
        {
            return this.projects.GetEnumerator();
        }

        /// <summary>
        /// Adds an existing project file to the solution file and opens it.
        /// </summary>
        public Project AddFromFile(string FileName, bool Exclusive)
        {
            // Exclusive is ignored: the project always joins this solution, while Visual Studio
            // closes the current solution and opens the project in a new one when it is true. A
            // project file already in the solution, compared by full path and ignoring case, is
            // handed back without a second entry.
            var existing = this.projects.Find(p => string.Equals(p.FileName, Path.GetFullPath(FileName), StringComparison.OrdinalIgnoreCase));
            if (existing != null)
            {
                return existing;
            }

            var project = this.Add(FileName);
            this.SaveFile();
            return project;
        }

        /// <summary>
        /// Creates the project ProjectName in the Destination folder from the files beside the
        /// template's .vstemplate, as TemplateEngine does, and adds it to the solution file.
        /// </summary>
        public Project AddFromTemplate(string FileName, string Destination, string ProjectName, bool Exclusive)
        {
            // Exclusive is ignored as in AddFromFile, and FileName serves only to find the
            // template's folder; the .vstemplate itself is not read here.
            var replacements = TemplateEngine.Replacements(this, Destination, ProjectName);
            return this.AddFromFile(TemplateEngine.CopyFiles(Path.GetDirectoryName(FileName), Destination, ProjectName, replacements, null), Exclusive);
        }

        internal StandInProject FindByGuid(string projectGuid)
        {
            return this.projects.Find(p => string.Equals(p.ProjectGuid, projectGuid, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The project references of a web site: project GUID to assembly file, from the
        /// ProjectReferences entry of the site's WebsiteProperties section.
        /// </summary>
        internal Dictionary<string, string> GetWebSiteProjectReferences(StandInProject site)
        {
            var references = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            int index = this.FindSectionLine(site, "ProjectReferences = ");
            if (index >= 0)
            {
                string value = this.lines[index].Split('"')[1];
                foreach (string entry in value.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var pair = entry.Split('|');
                    references[pair[0]] = pair[1];
                }
            }

            return references;
        }

        internal void SetWebSiteProjectReferences(StandInProject site, Dictionary<string, string> references)
        {
            string line = "\t\tProjectReferences = \"" + string.Concat(references.Select(r => r.Key + "|" + r.Value + ";")) + "\"";
            int index = this.FindSectionLine(site, "ProjectReferences = ");
            if (index >= 0)
            {
                this.lines[index] = line;
            }
            else
            {
                int section = this.FindSectionLine(site, "ProjectSection(WebsiteProperties)");
                if (section < 0)
                {
                    section = this.lines.FindIndex(l => l.StartsWith("Project(") && l.Contains(site.ProjectGuid));
                    this.lines.Insert(section + 1, "\tEndProjectSection");
                    this.lines.Insert(section + 1, "\tProjectSection(WebsiteProperties) = preProject");
                    section++;
                }

                this.lines.Insert(section + 1, line);
            }

            this.SaveFile();
        }

        int FindSectionLine(StandInProject site, string start)
        {
            int index = this.lines.FindIndex(l => l.StartsWith("Project(") && l.Contains(site.ProjectGuid));
            for (int i = index + 1; index >= 0 && i < this.lines.Count && this.lines[i].Trim() != "EndProject"; i++)
            {
                if (this.lines[i].Trim().StartsWith(start))
                {
                    return i;
                }
            }

            return -1;
        }

        StandInProject Add(string path)
        {
            path = Path.GetFullPath(path);
            bool webSite = Directory.Exists(path);
            string type = webSite ? StandInProject.WebSiteKind
                : string.Equals(Path.GetExtension(path), ".vbproj", StringComparison.OrdinalIgnoreCase) ? ProjectFile.VisualBasicProjectGuid : ProjectFile.CSharpProjectGuid;
            string relative = path.StartsWith(this.Folder + Path.DirectorySeparatorChar) ? path.Substring(this.Folder.Length + 1) : path;
            relative = relative.Replace(Path.DirectorySeparatorChar, '\\') + (webSite ? "\\" : string.Empty);
            string name = webSite ? Path.GetFileName(path) : Path.GetFileNameWithoutExtension(path);
            string uniqueName = webSite ? path + Path.DirectorySeparatorChar : relative;
            var project = new StandInProject(this.dte, name, uniqueName, type, path);
            project.ProjectGuid = (webSite ? null : project.File.GetProperty("ProjectGuid")) ?? Guid.NewGuid().ToString("B").ToUpperInvariant();

            int global = this.lines.FindIndex(l => l.StartsWith("Global"));
            this.lines.InsertRange(global < 0 ? this.lines.Count : global, new[]
            {
                "Project(\"" + type + "\") = \"" + name + "\", \"" + relative + "\", \"" + project.ProjectGuid + "\"",
                "EndProject"
            });
            this.projects.Add(project);
            return project;
        }

        void SaveFile()
        {
            File.WriteAllText(this.fullName, string.Join("\r\n", this.lines) + "\r\n", new UTF8Encoding(true));
        }

        static List<string> NewSolutionLines(string version)
        {
            var formats = new Dictionary<string, string> { { "8.0", "9.00|2005" }, { "9.0", "10.00|2008" }, { "10.0", "11.00|2010" }, { "11.0", "12.00|2012" } };
            string format;
            var parts = (formats.TryGetValue(version, out format) ? format : "11.00|2010").Split('|');
            return new List<string> { string.Empty, "Microsoft Visual Studio Solution File, Format Version " + parts[0], "# Visual Studio " + parts[1], "Global", "EndGlobal" };
        }

        static IEnumerable<string> FindProjects(string folder)
        {
            foreach (string directory in new[] { folder }.Concat(Directory.GetDirectories(folder).OrderBy(d => d)))
            {
                var projectFiles = Directory.GetFiles(directory, "*.csproj").Concat(Directory.GetFiles(directory, "*.vbproj")).OrderBy(f => f).ToList();
                foreach (string projectFile in projectFiles)
                {
                    yield return projectFile;
                }

                if (projectFiles.Count == 0 && directory != folder && Directory.EnumerateFiles(directory).Any(f => string.Equals(Path.GetFileName(f), "web.config", StringComparison.OrdinalIgnoreCase)))
                {
                    yield return directory;
                }
            }
        }

        public void SaveAs(string FileName) { throw new NotImplementedException(); }
        public void Open(string FileName) { throw new NotImplementedException(); }
        public void Close(bool SaveFirst) { throw new NotImplementedException(); }
        public void Remove(Project proj) { throw new NotImplementedException(); }
        public void Create(string Destination, string Name) { throw new NotImplementedException(); }
        public ProjectItem FindProjectItem(string FileName) { throw new NotImplementedException(); }
        public string ProjectItemsTemplatePath(string ProjectKind) { throw new NotImplementedException(); }
        public Properties Properties { get { throw new NotImplementedException(); } }
        public bool IsDirty { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public string get_TemplatePath(string ProjectType) { throw new NotImplementedException(); }
        public bool Saved { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public Globals Globals { get { throw new NotImplementedException(); } }
        public AddIns AddIns { get { throw new NotImplementedException(); } }
        public object get_Extender(string ExtenderName) { throw new NotImplementedException(); }
        public object ExtenderNames { get { throw new NotImplementedException(); } }
        public string ExtenderCATID { get { throw new NotImplementedException(); } }
        public SolutionBuild SolutionBuild { get { throw new NotImplementedException(); } }
    }

    sealed class StandInProjects : Projects
    {
        readonly StandInSolution solution;

        public StandInProjects(StandInSolution solution)
        {
            this.solution = solution;
        }

        public int Count
        {
            get { return this.solution.StandInProjects.Count; }
        }

        public DTE DTE
        {
            get { return this.solution.DTE; }
        }

        public DTE Parent
        {
            get { return this.solution.DTE; }
        }

        /// <summary>
        /// By unique name or name, or by 1-based position; anything else throws.
        /// </summary>
        public Project Item(object index)
        {
            var projects = this.solution.StandInProjects;
            var project = index is string
                ? projects.FirstOrDefault(p => p.UniqueName == (string)index || p.Name == (string)index)
                : projects.ElementAtOrDefault(Convert.ToInt32(index) - 1);
            if (project == null)
            {
                throw new ArgumentException("No project " + index + ".");
            }

            return project;
        }

        public IEnumerator GetEnumerator()
        {
            return this.solution.StandInProjects.GetEnumerator();
        }

        public Properties Properties { get { throw new NotImplementedException(); } }
        public string Kind { get { throw new NotImplementedException(); } }
    }

    /// <summary>
    /// The shell's solution service: finds a project's hierarchy by unique name or file name.
    /// </summary>
    sealed class StandInVsSolution : IVsSolution
    {
        const int Ok = 0;
        const int Failed = unchecked((int)0x80004005);

        readonly StandInSolution solution;

        public StandInVsSolution(StandInSolution solution)
        {
            this.solution = solution;
        }

        public int GetProjectOfUniqueName(string pszUniqueName, out IVsHierarchy ppHierarchy)
        {
            // A new hierarchy object is made on each call, so two calls for the same project give
            // different objects, while Visual Studio hands back the one hierarchy the loaded
            // project has. A full project file path is matched as well as a unique name.
            var project = this.solution.StandInProjects.FirstOrDefault(p => p.UniqueName == pszUniqueName || p.FileName == pszUniqueName);
            ppHierarchy = project == null ? null : new StandInHierarchy(project);
            return project == null ? Failed : Ok;
        }

        public int GetSolutionInfo(out string pbstrSolutionDirectory, out string pbstrSolutionFile, out string pbstrUserOptsFile)
        {
            // The user options path is always the .sln path with a .suo extension, beside the
            // solution, whether or not that file exists.
            pbstrSolutionDirectory = this.solution.Folder + Path.DirectorySeparatorChar;
            pbstrSolutionFile = this.solution.FullName;
            pbstrUserOptsFile = Path.ChangeExtension(this.solution.FullName, ".suo");
            return Ok;
        }

        public int GetProjectEnum(uint grfEnumFlags, ref Guid rguidEnumOnlyThisType, out IEnumHierarchies ppenum) { throw new NotImplementedException(); }
        public int CreateProject(ref Guid rguidProjectType, string lpszMoniker, string lpszLocation, string lpszName, uint grfCreateFlags, ref Guid iidProject, out IntPtr ppProject) { throw new NotImplementedException(); }
        public int GenerateUniqueProjectName(string lpszRoot, out string pbstrProjectName) { throw new NotImplementedException(); }
        public int GetProjectOfGuid(ref Guid rguidProjectID, out IVsHierarchy ppHierarchy) { throw new NotImplementedException(); }
        public int GetGuidOfProject(IVsHierarchy pHierarchy, out Guid pguidProjectID) { throw new NotImplementedException(); }
        public int AdviseSolutionEvents(IVsSolutionEvents pSink, out uint pdwCookie) { throw new NotImplementedException(); }
        public int UnadviseSolutionEvents(uint dwCookie) { throw new NotImplementedException(); }
        public int SaveSolutionElement(uint grfSaveOpts, IVsHierarchy pHier, uint docCookie) { throw new NotImplementedException(); }
        public int CloseSolutionElement(uint grfCloseOpts, IVsHierarchy pHier, uint docCookie) { throw new NotImplementedException(); }
        public int GetProjectOfProjref(string pszProjref, out IVsHierarchy ppHierarchy, out string pbstrUpdatedProjref, VSUPDATEPROJREFREASON[] puprUpdateReason) { throw new NotImplementedException(); }
        public int GetProjrefOfProject(IVsHierarchy pHierarchy, out string pbstrProjref) { throw new NotImplementedException(); }
        public int GetProjectInfoOfProjref(string pszProjref, int propid, out object pvar) { throw new NotImplementedException(); }
        public int AddVirtualProject(IVsHierarchy pHierarchy, uint grfAddVPFlags) { throw new NotImplementedException(); }
        public int GetItemOfProjref(string pszProjref, out IVsHierarchy ppHierarchy, out uint pitemid, out string pbstrUpdatedProjref, VSUPDATEPROJREFREASON[] puprUpdateReason) { throw new NotImplementedException(); }
        public int GetProjrefOfItem(IVsHierarchy pHierarchy, uint itemid, out string pbstrProjref) { throw new NotImplementedException(); }
        public int GetItemInfoOfProjref(string pszProjref, int propid, out object pvar) { throw new NotImplementedException(); }
        public int GetUniqueNameOfProject(IVsHierarchy pHierarchy, out string pbstrUniqueName) { throw new NotImplementedException(); }
        public int GetProperty(int propid, out object pvar) { throw new NotImplementedException(); }
        public int SetProperty(int propid, object var) { throw new NotImplementedException(); }
        public int OpenSolutionFile(uint grfOpenOpts, string pszFilename) { throw new NotImplementedException(); }
        public int QueryEditSolutionFile(out uint pdwEditResult) { throw new NotImplementedException(); }
        public int CreateSolution(string lpszLocation, string lpszName, uint grfCreateFlags) { throw new NotImplementedException(); }
        public int GetProjectFactory(uint dwReserved, Guid[] pguidProjectType, string pszMkProject, out IVsProjectFactory ppProjectFactory) { throw new NotImplementedException(); }
        public int GetProjectTypeGuid(uint dwReserved, string pszMkProject, out Guid pguidProjectType) { throw new NotImplementedException(); }
        public int OpenSolutionViaDlg(string pszStartDirectory, int fDefaultToAllProjectsFilter) { throw new NotImplementedException(); }
        public int AddVirtualProjectEx(IVsHierarchy pHierarchy, uint grfAddVPFlags, ref Guid rguidProjectID) { throw new NotImplementedException(); }
        public int QueryRenameProject(IVsProject pProject, string pszMkOldName, string pszMkNewName, uint dwReserved, out int pfRenameCanContinue) { throw new NotImplementedException(); }
        public int OnAfterRenameProject(IVsProject pProject, string pszMkOldName, string pszMkNewName, uint dwReserved) { throw new NotImplementedException(); }
        public int RemoveVirtualProject(IVsHierarchy pHierarchy, uint grfRemoveVPFlags) { throw new NotImplementedException(); }
        public int CreateNewProjectViaDlg(string pszExpand, string pszSelect, uint dwReserved) { throw new NotImplementedException(); }
        public int GetVirtualProjectFlags(IVsHierarchy pHierarchy, out uint pgrfAddVPFlags) { throw new NotImplementedException(); }
        public int GenerateNextDefaultProjectName(string pszBaseName, string pszLocation, out string pbstrProjectName) { throw new NotImplementedException(); }
        public int GetProjectFilesInSolution(uint grfGetOpts, uint cProjects, string[] rgbstrProjectNames, out uint pcProjectsFetched) { throw new NotImplementedException(); }
        public int CanCreateNewProjectAtLocation(int fCreateNewSolution, string pszFullProjectFilePath, out int pfCanCreate) { throw new NotImplementedException(); }
    }

    /// <summary>
    /// A project's hierarchy: its project type GUIDs as the project file gives them, and item ids
    /// for the items' paths.
    /// </summary>
    sealed class StandInHierarchy : IVsHierarchy, IVsAggregatableProject
    {
        const uint RootItemId = 0xFFFFFFFE;

        readonly StandInProject project;

        public StandInHierarchy(StandInProject project)
        {
            this.project = project;
        }

        internal StandInProject Project
        {
            get { return this.project; }
        }

        public int GetAggregateProjectTypeGuids(out string pbstrProjTypeGuids)
        {
            pbstrProjTypeGuids = this.project.ProjectTypeGuids;
            return 0;
        }

        /// <summary>
        /// The root for an empty name; an item's id is its position in a walk of the project's
        /// items, so it stays the same while the items do.
        /// </summary>
        public int ParseCanonicalName(string pszName, out uint pitemid)
        {
            pitemid = RootItemId;
            string relative = pszName.StartsWith(this.project.FolderPath) ? pszName.Substring(this.project.FolderPath.Length) : pszName;
            if (relative.Length == 0)
            {
                return 0;
            }

            var paths = new List<string>();
            Collect(this.project.ProjectItems, paths);
            int index = paths.FindIndex(p => string.Equals(p.TrimEnd(Path.DirectorySeparatorChar), Path.Combine(this.project.Folder, relative).TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase));
            // Ids start at 1 in the order of a depth-first walk of the items, so adding or
            // removing an item shifts the ids of those after it, unlike the ids a Visual Studio
            // project gives its items. A name that matches no item gives E_FAIL with id 0.
            pitemid = (uint)(index + 1);
            return index < 0 ? unchecked((int)0x80004005) : 0;
        }

        static void Collect(ProjectItems items, List<string> paths)
        {
            foreach (ProjectItem item in items)
            {
                paths.Add(item.get_FileNames(1));
                Collect(item.ProjectItems, paths);
            }
        }

        public int SetSite(Microsoft.VisualStudio.OLE.Interop.IServiceProvider psp) { throw new NotImplementedException(); }
        public int GetSite(out Microsoft.VisualStudio.OLE.Interop.IServiceProvider ppSP) { throw new NotImplementedException(); }
        public int QueryClose(out int pfCanClose) { throw new NotImplementedException(); }
        public int Close() { throw new NotImplementedException(); }
        public int GetGuidProperty(uint itemid, int propid, out Guid pguid) { throw new NotImplementedException(); }
        public int SetGuidProperty(uint itemid, int propid, ref Guid rguid) { throw new NotImplementedException(); }
        public int GetProperty(uint itemid, int propid, out object pvar) { throw new NotImplementedException(); }
        public int SetProperty(uint itemid, int propid, object var) { throw new NotImplementedException(); }
        public int GetNestedHierarchy(uint itemid, ref Guid iidHierarchyNested, out IntPtr ppHierarchyNested, out uint pitemidNested) { throw new NotImplementedException(); }
        public int GetCanonicalName(uint itemid, out string pbstrName) { throw new NotImplementedException(); }
        public int Unused0() { throw new NotImplementedException(); }
        public int AdviseHierarchyEvents(IVsHierarchyEvents pEventSink, out uint pdwCookie) { throw new NotImplementedException(); }
        public int UnadviseHierarchyEvents(uint dwCookie) { throw new NotImplementedException(); }
        public int Unused1() { throw new NotImplementedException(); }
        public int Unused2() { throw new NotImplementedException(); }
        public int Unused3() { throw new NotImplementedException(); }
        public int Unused4() { throw new NotImplementedException(); }
        public int SetInnerProject(object punkInner) { throw new NotImplementedException(); }
        public int InitializeForOuter(string pszFilename, string pszLocation, string pszName, uint grfCreateFlags, ref Guid iidProject, out IntPtr ppvProject, out int pfCanceled) { throw new NotImplementedException(); }
        public int OnAggregationComplete() { throw new NotImplementedException(); }
        public int SetAggregateProjectTypeGuids(string lpstrProjTypeGuids) { throw new NotImplementedException(); }
    }
}
