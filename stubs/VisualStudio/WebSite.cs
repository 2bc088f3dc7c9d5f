// Stand-in for Visual Studio, which can't be had here. This file implements the VsWebSite types
// (declared by the stand-in in stubs/VsWebSite) over a web site folder: its references are the Bin
// folder's assemblies, the web.config compilation assemblies and the project references the
// solution file records for the site; adding or removing one raises the site's reference events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace VisualStudio.StandIn
{
    using VsWebSite;

    sealed class StandInWebSite : VSWebSite
    {
        readonly StandInProject project;
        readonly StandInWebSiteEvents events = new StandInWebSiteEvents();

        public StandInWebSite(StandInProject project)
        {
            this.project = project;
        }

        public AssemblyReferences References
        {
            get { return new StandInAssemblyReferences(this.project, this.events); }
        }

        public EnvDTE.Project Project
        {
            get { return this.project; }
        }

        public VSWebSiteEvents VSWebSiteEvents
        {
            get { return this.events; }
        }
    }

    /// <summary>
    /// A site's event sources; the stand-in's sites have no web references and no folder refresh,
    /// so only the assembly reference events are raised.
    /// </summary>
    sealed class StandInWebSiteEvents : VSWebSiteEvents, AssemblyReferencesEvents, WebReferencesEvents, WebSiteMiscEvents
    {
        public event _dispAssemblyReferencesEvents_AssemblyReferenceAddedEventHandler AssemblyReferenceAdded;

        public event _dispAssemblyReferencesEvents_AssemblyReferenceRemovedEventHandler AssemblyReferenceRemoved;

        /// <summary>
        /// These four events keep no handlers, since their add and remove accessors have empty
        /// bodies, so subscribing does nothing and no handler ever runs. Visual Studio keeps such
        /// handlers and raises the web reference events when a site's web references change, and
        /// OnAfterFolderRefresh after its folder is refreshed.
        /// </summary>
        public event _dispWebReferencesEvents_WebReferenceAddedEventHandler WebReferenceAdded { add { } remove { } }

        public event _dispWebReferencesEvents_WebReferenceChangedEventHandler WebReferenceChanged { add { } remove { } }

        public event _dispWebReferencesEvents_WebReferenceRemovedEventHandler WebReferenceRemoved { add { } remove { } }

        public event _dispWebSiteMiscEvents_OnAfterFolderRefreshEventHandler OnAfterFolderRefresh { add { } remove { } }

        public AssemblyReferencesEvents AssemblyReferencesEvents
        {
            get { return this; }
        }

        public WebReferencesEvents WebReferencesEvents
        {
            get { return this; }
        }

        public WebSiteMiscEvents WebSiteMiscEvents
        {
            get { return this; }
        }

        public AssemblyReference Added(AssemblyReference reference)
        {
            var handler = this.AssemblyReferenceAdded;
            if (handler != null)
            {
                handler(reference);
            }

            return reference;
        }

        public void Removed(AssemblyReference reference)
        {
            var handler = this.AssemblyReferenceRemoved;
            if (handler != null)
            {
                handler(reference);
            }
        }
    }

    sealed class StandInAssemblyReferences : AssemblyReferences
    {
        readonly StandInProject site;
        readonly StandInWebSiteEvents events;

        public StandInAssemblyReferences(StandInProject site, StandInWebSiteEvents events)
        {
            this.site = site;
            this.events = events;
        }

        string BinFolder
        {
            get
            {
                var existing = Directory.EnumerateDirectories(this.site.FolderPath).FirstOrDefault(d => string.Equals(Path.GetFileName(d), "Bin", StringComparison.OrdinalIgnoreCase));
                return existing ?? Path.Combine(this.site.FolderPath, "Bin");
            }
        }

        List<AssemblyReference> List
        {
            get
            {
                var references = new List<AssemblyReference>();
                if (Directory.Exists(this.BinFolder))
                {
                    foreach (string path in Directory.GetFiles(this.BinFolder, "*.dll"))
                    {
                        references.Add(this.BinReference(path));
                    }
                }

                var assemblies = WebConfig.GetAssemblies(this.site.Folder, false);
                if (assemblies != null)
                {
                    foreach (var add in assemblies.Elements("add").Where(a => (string)a.Attribute("assembly") != "*"))
                    {
                        references.Add(this.ConfigReference(add));
                    }
                }

                var solution = (StandInSolution)this.site.StandInDte.Solution;
                foreach (var pair in solution.GetWebSiteProjectReferences(this.site))
                {
                    references.Add(this.ProjectReference(pair.Key, pair.Value));
                }

                return references;
            }
        }

        public int Count
        {
            get { return this.List.Count; }
        }

        public EnvDTE.Project ContainingProject
        {
            get { return this.site; }
        }

        public AssemblyReference Item(object index)
        {
            var reference = index is string
                ? this.List.Find(r => string.Equals(r.Name, (string)index, StringComparison.OrdinalIgnoreCase))
                : this.List.ElementAtOrDefault(Convert.ToInt32(index) - 1);
            if (reference == null)
            {
                throw new ArgumentException("No reference " + index + ".");
            }

            return reference;
        }

        public IEnumerator GetEnumerator()
        {
            return this.List.GetEnumerator();
        }

        /// <summary>
        /// Copies the assembly into Bin and records where it came from in a .refresh file beside
        /// it, as Visual Studio does; an assembly that the GAC holds too is taken from the GAC.
        /// </summary>
        public AssemblyReference AddFromFile(string bstrPath)
        {
            string gacName = GacName(bstrPath);
            if (gacName != null)
            {
                return this.AddFromGAC(gacName);
            }

            Directory.CreateDirectory(this.BinFolder);
            var target = Path.Combine(this.BinFolder, Path.GetFileName(bstrPath));
            File.Copy(bstrPath, target, true);
            var source = new Uri(this.site.FolderPath).MakeRelativeUri(new Uri(Path.GetFullPath(bstrPath)));
            File.WriteAllText(target + ".refresh", Uri.UnescapeDataString(source.ToString()).Replace('/', '\\'));
            return this.events.Added(this.BinReference(target));
        }

        /// <summary>
        /// Adds the assembly to web.config's compilation assemblies; a web.config is created when
        /// the site has none.
        /// </summary>
        public AssemblyReference AddFromGAC(string bstrAssemblyName)
        {
            var assemblies = WebConfig.GetAssemblies(this.site.Folder, true);
            var add = assemblies.Elements("add").FirstOrDefault(a => (string)a.Attribute("assembly") == bstrAssemblyName);
            if (add == null)
            {
                add = new XElement("add", new XAttribute("assembly", bstrAssemblyName));
                assemblies.Add(add);
                WebConfig.Save(this.site.Folder, assemblies.Document);
            }

            return this.events.Added(this.ConfigReference(add));
        }

        /// <summary>
        /// Records the project reference in the site's section of the solution file.
        /// </summary>
        public AssemblyReference AddFromProject(EnvDTE.Project pProj)
        {
            var solution = (StandInSolution)this.site.StandInDte.Solution;
            var project = (StandInProject)pProj;
            var references = solution.GetWebSiteProjectReferences(this.site);
            string assemblyFile = (project.File.GetProperty("AssemblyName") ?? project.Name) + ".dll";
            references[project.ProjectGuid] = assemblyFile;
            solution.SetWebSiteProjectReferences(this.site, references);
            return this.events.Added(this.ProjectReference(project.ProjectGuid, assemblyFile));
        }

        static string GacName(string path)
        {
            try
            {
                var name = AssemblyName.GetAssemblyName(path);
                return name.GetPublicKeyToken().Length > 0 && Assembly.ReflectionOnlyLoad(name.FullName).GlobalAssemblyCache ? name.FullName : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        AssemblyReference BinReference(string path)
        {
            string strongName;
            try
            {
                strongName = AssemblyName.GetAssemblyName(path).FullName;
            }
            catch (Exception)
            {
                strongName = Path.GetFileNameWithoutExtension(path);
            }

            Action remove = () =>
            {
                File.Delete(path);
                File.Delete(path + ".refresh");
            };
            return new StandInAssemblyReference(this.site, AssemblyReferenceType.AssemblyReferenceBin, Path.GetFileNameWithoutExtension(path), path, strongName, null, remove, this.events);
        }

        AssemblyReference ConfigReference(XElement add)
        {
            string strongName = (string)add.Attribute("assembly");
            string name = strongName.Split(',')[0].Trim();
            string path = Path.Combine(RuntimeEnvironment.GetRuntimeDirectory(), name + ".dll");
            if (!File.Exists(path))
            {
                try
                {
                    path = Assembly.ReflectionOnlyLoad(strongName).Location;
                }
                catch (Exception)
                {
                    path = string.Empty;
                }
            }

            Action remove = () =>
            {
                var document = add.Document;
                add.Remove();
                WebConfig.Save(this.site.Folder, document);
            };
            return new StandInAssemblyReference(this.site, AssemblyReferenceType.AssemblyReferenceConfig, name, path, strongName, null, remove, this.events);
        }

        AssemblyReference ProjectReference(string projectGuid, string assemblyFile)
        {
            var solution = (StandInSolution)this.site.StandInDte.Solution;
            var project = solution.FindByGuid(projectGuid);
            Action remove = () =>
            {
                var references = solution.GetWebSiteProjectReferences(this.site);
                references.Remove(projectGuid);
                solution.SetWebSiteProjectReferences(this.site, references);
            };
            string name = Path.GetFileNameWithoutExtension(assemblyFile);
            return new StandInAssemblyReference(this.site, AssemblyReferenceType.AssemblyReferenceClientProject, name, Path.Combine(this.BinFolder, assemblyFile), name, project, remove, this.events);
        }
    }

    sealed class StandInAssemblyReference : AssemblyReference
    {
        readonly Action remove;
        readonly StandInWebSiteEvents events;

        public StandInAssemblyReference(EnvDTE.Project site, AssemblyReferenceType kind, string name, string fullPath, string strongName, EnvDTE.Project referencedProject, Action remove, StandInWebSiteEvents events)
        {
            this.events = events;
            this.ContainingProject = site;
            this.ReferenceKind = kind;
            this.Name = name;
            this.FullPath = fullPath;
            this.StrongName = strongName;
            this.ReferencedProject = referencedProject;
            this.remove = remove;
        }

        public string Name { get; private set; }

        public string FullPath { get; private set; }

        public string StrongName { get; private set; }

        public AssemblyReferenceType ReferenceKind { get; private set; }

        public EnvDTE.Project ContainingProject { get; private set; }

        public EnvDTE.Project ReferencedProject { get; private set; }

        public void Remove()
        {
            this.remove();
            this.events.Removed(this);
        }
    }

    /// <summary>
    /// A web site's web.config, found whatever the case of its name.
    /// </summary>
    static class WebConfig
    {
        /// <summary>
        /// The compilation targetFramework; without one, v3.5 when the file refers to 3.5
        /// assemblies, else v2.0.
        /// </summary>
        public static Version GetTargetFramework(string folder)
        {
            var document = Load(folder);
            if (document == null)
            {
                return new Version(2, 0);
            }

            var compilation = document.Root.Element("system.web") == null ? null : document.Root.Element("system.web").Element("compilation");
            var targetFramework = compilation == null ? null : (string)compilation.Attribute("targetFramework");
            if (targetFramework != null)
            {
                return new Version(targetFramework);
            }

            return document.ToString().Contains("Version=3.5.0.0") ? new Version(3, 5) : new Version(2, 0);
        }

        /// <summary>
        /// configuration/system.web/compilation/assemblies; created, with the file, when asked to.
        /// </summary>
        public static XElement GetAssemblies(string folder, bool create)
        {
            return GetSection(folder, create, "system.web", "compilation", "assemblies");
        }

        /// <summary>
        /// The element at the path below configuration; created, with the file, when asked to.
        /// </summary>
        public static XElement GetSection(string folder, bool create, params string[] path)
        {
            var document = Load(folder);
            if (document == null)
            {
                if (!create)
                {
                    return null;
                }

                document = new XDocument(new XElement("configuration"));
            }

            XElement element = document.Root;
            foreach (string name in path)
            {
                var child = element.Element(name);
                if (child == null)
                {
                    if (!create)
                    {
                        return null;
                    }

                    child = new XElement(name);
                    element.Add(child);
                }

                element = child;
            }

            return element;
        }

        public static void Save(string folder, XDocument document)
        {
            document.Save(FindPath(folder) ?? Path.Combine(folder, "web.config"));
        }

        static XDocument Load(string folder)
        {
            var path = FindPath(folder);
            return path == null ? null : XDocument.Load(path);
        }

        static string FindPath(string folder)
        {
            return Directory.EnumerateFiles(folder).FirstOrDefault(f => string.Equals(Path.GetFileName(f), "web.config", StringComparison.OrdinalIgnoreCase));
        }
    }
}
