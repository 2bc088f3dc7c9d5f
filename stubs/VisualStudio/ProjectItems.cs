// Stand-in for Visual Studio, which can't be had here. This file holds a project's files and
// folders: the items the project file lists, or for a web site and an SDK-style project the files
// on disk. Members nothing calls throw NotImplementedException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EnvDTE;

namespace VisualStudio.StandIn
{
    sealed class StandInProjectItems : ProjectItems
    {
        static readonly string[] ItemTypes = { "Compile", "Content", "None", "EmbeddedResource", "Page", "Resource", "ApplicationDefinition", "Folder" };
        static readonly char[] Separators = { '\\', '/' };

        readonly StandInProject project;
        readonly object parent;
        readonly List<StandInProjectItem> items = new List<StandInProjectItem>();

        StandInProjectItems(StandInProject project, object parent)
        {
            this.project = project;
            this.parent = parent;
        }

        /// <summary>
        /// The project's top-level items, read afresh from the file or disk. Folders come before
        /// files, each in name order.
        /// </summary>
        public static StandInProjectItems ForProject(StandInProject project)
        {
            var root = new StandInProjectItems(project, project);
            foreach (string relativePath in GetItemPaths(project))
            {
                root.AddPath(relativePath.Split(Separators), 0, project.FolderPath);
            }

            root.Sort();
            return root;
        }

        internal static StandInProjectItems Empty(StandInProject project, object parent)
        {
            return new StandInProjectItems(project, parent);
        }

        /// <summary>
        /// The item at a path below the project folder, e.g. "Controls/Grid.cs"; null when there is
        /// none.
        /// </summary>
        internal StandInProjectItem Find(string relativePath)
        {
            StandInProjectItem item = null;
            var collection = this;
            foreach (string name in relativePath.Split(Separators).Where(n => n.Length > 0))
            {
                item = collection == null ? null : collection.items.Find(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase));
                if (item == null)
                {
                    return null;
                }

                collection = item.Children;
            }

            return item;
        }

        public int Count
        {
            get { return this.items.Count; }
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

        public string Kind
        {
            get { return this.project.Kind; }
        }

        /// <summary>
        /// By name, ignoring case, or by 1-based position; anything else throws.
        /// </summary>
        public ProjectItem Item(object index)
        {
            var item = index is string
                ? this.items.Find(i => string.Equals(i.Name, (string)index, StringComparison.OrdinalIgnoreCase))
                : this.items.ElementAtOrDefault(Convert.ToInt32(index) - 1);
            if (item == null)
            {
                throw new ArgumentException("No project item " + index + ".");
            }

            return item;
        }

        public IEnumerator GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        static IEnumerable<string> GetItemPaths(StandInProject project)
        {
            if (project.IsWebSite || project.File.IsSdkStyle)
            {
                string[] skipped = project.IsWebSite ? new string[0] : new[] { "bin", "obj" };
                return Directory.EnumerateFileSystemEntries(project.FolderPath, "*", SearchOption.AllDirectories)
                    .Select(p => p.Substring(project.FolderPath.Length))
                    .Where(p => !p.Split(Separators).Any(n => n.StartsWith(".")) && !skipped.Contains(p.Split(Separators)[0], StringComparer.OrdinalIgnoreCase))
                    .Where(p => !string.Equals(Path.Combine(project.FolderPath, p), project.FileName, StringComparison.OrdinalIgnoreCase));
            }

            return ItemTypes.SelectMany(t => project.File.Items(t))
                .Select(i => Uri.UnescapeDataString((string)i.Attribute("Include")))
                .Where(p => !p.Contains("*") && !p.StartsWith(".."));
        }

        void AddPath(string[] names, int index, string folder)
        {
            string name = names[index];
            if (name.Length == 0)
            {
                return;
            }

            string path = Path.Combine(folder, name);
            bool isFolder = index < names.Length - 1 || Directory.Exists(path);
            var item = this.items.Find(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase));
            if (item == null)
            {
                item = new StandInProjectItem(this.project, this, name, isFolder ? path + Path.DirectorySeparatorChar : path, isFolder);
                this.items.Add(item);
            }

            if (index < names.Length - 1)
            {
                item.Children.AddPath(names, index + 1, path);
            }
        }

        void Sort()
        {
            this.items.Sort((a, b) => a.IsFolder != b.IsFolder ? (a.IsFolder ? -1 : 1) : string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase));
            foreach (var item in this.items)
            {
                item.Children.Sort();
            }
        }

        /// <summary>
        /// Adds a file below the project folder as Visual Studio does: the project file lists it by
        /// its path there, as Compile for a code file, EmbeddedResource for a .resx, Content for a
        /// web form (.aspx) and None for any other; a file listed already is left as it is. A web
        /// site's and an SDK-style project's items are the files on disk, so their files need no
        /// more. A file outside the project (a link) is not done.
        /// </summary>
        public ProjectItem AddFromFile(string FileName)
        {
            string fullPath = Path.GetFullPath(FileName);
            if (!fullPath.StartsWith(this.project.FolderPath, StringComparison.OrdinalIgnoreCase))
            {
                throw new NotImplementedException("Linking a file from outside the project folder.");
            }

            string relativePath = fullPath.Substring(this.project.FolderPath.Length);
            if (!this.project.IsWebSite && !this.project.File.IsSdkStyle && ForProject(this.project).Find(relativePath) == null)
            {
                string extension = Path.GetExtension(fullPath).ToLowerInvariant();
                string itemType = extension == ".cs" || extension == ".vb" ? "Compile" : extension == ".resx" ? "EmbeddedResource" : extension == ".xaml" ? "Page" : extension == ".aspx" ? "Content" : "None";
                this.project.File.AddItem(itemType, relativePath.Replace(Path.DirectorySeparatorChar, '\\'));
                this.project.File.Save();
            }

            // The item comes from a fresh read of the project, so this collection's own items and
            // Count don't change; Visual Studio's collection gains the added item.
            return ForProject(this.project).Find(relativePath);
        }

        public ProjectItem AddFromTemplate(string FileName, string Name) { throw new NotImplementedException(); }
        public ProjectItem AddFromDirectory(string Directory) { throw new NotImplementedException(); }
        public ProjectItem AddFolder(string Name, string Kind) { throw new NotImplementedException(); }
        public ProjectItem AddFromFileCopy(string FilePath) { throw new NotImplementedException(); }
    }

    sealed class StandInProjectItem : ProjectItem
    {
        readonly StandInProject project;
        readonly StandInProjectItems collection;
        readonly string path;

        /// <param name="path">The full path; a folder's ends with a separator.</param>
        public StandInProjectItem(StandInProject project, StandInProjectItems collection, string name, string path, bool isFolder)
        {
            this.project = project;
            this.collection = collection;
            this.path = path;
            this.Name = name;
            this.IsFolder = isFolder;
            this.Children = StandInProjectItems.Empty(project, this);
        }

        internal bool IsFolder { get; private set; }

        internal StandInProjectItems Children { get; private set; }

        /// <summary>
        /// Setting the name only changes this object's held name; in Visual Studio it renames the
        /// file on disk and in the project.
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// The index is ignored, so every index gives this one path; Visual Studio's FileNames is
        /// 1-based and can name more files when FileCount is above 1, which it never is here.
        /// </summary>
        public string get_FileNames(short index)
        {
            return this.path;
        }

        public short FileCount
        {
            get { return 1; }
        }

        public string Kind
        {
            get { return this.IsFolder ? Constants.vsProjectItemKindPhysicalFolder : Constants.vsProjectItemKindPhysicalFile; }
        }

        public ProjectItems ProjectItems
        {
            get { return this.Children; }
        }

        public ProjectItems Collection
        {
            get { return this.collection; }
        }

        public Project ContainingProject
        {
            get { return this.project; }
        }

        public Project SubProject
        {
            get { return null; }
        }

        public DTE DTE
        {
            get { return this.project.DTE; }
        }

        /// <summary>
        /// FullPath, FileName, Extension, LocalPath and URL; a web site's items also have
        /// RelativeURL, and a Bin assembly copied from elsewhere its AutoRefreshPath (the full path
        /// of the file its .refresh file names relative to the site).
        /// </summary>
        public Properties Properties
        {
            get
            {
                // Visual Studio also gives a C# project's file items other properties, such as
                // BuildAction; this list has only these.
                var properties = new List<StandInProperty>
                {
                    new StandInProperty("FullPath", () => this.path),
                    new StandInProperty("LocalPath", () => this.path),
                    new StandInProperty("FileName", () => this.Name),
                    new StandInProperty("Extension", () => this.IsFolder ? string.Empty : Path.GetExtension(this.path)),
                    new StandInProperty("URL", () => new Uri(this.path).AbsoluteUri)
                };
                if (this.project.IsWebSite)
                {
                    properties.Add(new StandInProperty("RelativeURL", () => this.path.Substring(this.project.FolderPath.Length).Replace(Path.DirectorySeparatorChar, '/')));
                    if (System.IO.File.Exists(this.path + ".refresh"))
                    {
                        properties.Add(new StandInProperty("AutoRefreshPath", () => Path.GetFullPath(Path.Combine(this.project.FolderPath, System.IO.File.ReadAllText(this.path + ".refresh").Trim().Replace('\\', Path.DirectorySeparatorChar)))));
                    }
                }

                return new StandInProperties(this.project.DTE, properties);
            }
        }

        /// <summary>
        /// Always true and the setter does nothing; in Visual Studio, Saved is false while the item
        /// has unsaved changes.
        /// </summary>
        public bool Saved
        {
            get { return true; }
            set { }
        }

        public bool IsDirty
        {
            get { return false; }
            set { }
        }

        public bool SaveAs(string NewFileName) { throw new NotImplementedException(); }
        public Window Open(string ViewKind) { throw new NotImplementedException(); }
        public void Remove() { throw new NotImplementedException(); }
        public void ExpandView() { throw new NotImplementedException(); }
        public void Save(string FileName) { throw new NotImplementedException(); }
        public void Delete() { throw new NotImplementedException(); }
        public bool get_IsOpen(string ViewKind) { throw new NotImplementedException(); }
        public object Object { get { throw new NotImplementedException(); } }
        public object get_Extender(string ExtenderName) { throw new NotImplementedException(); }
        public object ExtenderNames { get { throw new NotImplementedException(); } }
        public string ExtenderCATID { get { throw new NotImplementedException(); } }
        public ConfigurationManager ConfigurationManager { get { throw new NotImplementedException(); } }
        public FileCodeModel FileCodeModel { get { throw new NotImplementedException(); } }
        public Document Document { get { throw new NotImplementedException(); } }
    }
}
