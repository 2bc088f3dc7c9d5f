/*
 * Raises ReferencesChanged whenever the references of a web site project may have changed. It
 * turns file system activity and web site automation events into a path, URL or name plus a
 * ReferenceChange kind. The constructor first sets up three FileSystemWatcher instances: one for
 * DLLs, one for the Bin folder itself and one for web.config. It then passes the project's
 * automation object, cast to VSWebSite, to TrySubscribeToWebSiteEvents; that cast yields null when
 * the object is not a VSWebSite. Every handler shown here funnels into OnAssembliesChanged, the
 * one place the event is raised.
 */
using System;
using VsWebSite;
using System.IO;
using Telerik.VSX.CommandStateResolving;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.Web.UI.VSX.CommandStateResolving
{
    public partial class WebSiteProjectReferenceMonitor : IProjectReferenceMonitor
    {
        /// <summary>
        /// Backing delegate for the event accessors; it is null while nobody is subscribed.
        /// </summary>
        private EventHandler<ReferenceChangedEventArgs> referencesChangedHandler;
        private FileSystemWatcher webConfigWatcher;
        private FileSystemWatcher binWatcher;
        private FileSystemWatcher binFolderExistanceWatcher;

        public WebSiteProjectReferenceMonitor(IProjectWrap project)
        {
            SubscribeToFileEvents(project);
            TrySubscribeToWebSiteEvents(project.DteProject.Object as VSWebSite);
        }

        public event EventHandler<ReferenceChangedEventArgs> ReferencesChanged
        {
            add
            {
                referencesChangedHandler += value;
            }
            remove
            {
                referencesChangedHandler -= value;
            }
        }

        protected virtual void OnAssembliesChanged(string referenceInformation, ReferenceChange change)
        {
            // The null check skips raising when no handler is attached. FileSystemWatcher events
            // arrive on thread-pool threads unless a SynchronizingObject is set, so subscribers
            // may be called off the UI thread.
            if (this.referencesChangedHandler != null)
            {
                this.referencesChangedHandler(this, new ReferenceChangedEventArgs(referenceInformation, change));
            }
        }
        
        private void SubscribeToFileEvents(IProjectWrap project)
        {
            this.binWatcher = new FileSystemWatcher();
            // If Bin does not exist yet, the watcher covers the whole project folder with
            // subdirectories. DLLs placed in a Bin created later are therefore still seen, along
            // with DLLs anywhere else in the project.
            if (Directory.Exists(project.ProjectBinFolderPath))
            {
                this.binWatcher.Path = project.ProjectBinFolderPath;
            }
            else
            {
                this.binWatcher.Path = project.ProjectFolderPath;
            }
            // Only names matching *.dll are reported, and the path chosen above is never moved if
            // Bin appears or disappears later.
            this.binWatcher.Filter = "*.dll";
            this.binWatcher.IncludeSubdirectories = true;
            this.binWatcher.EnableRaisingEvents = true;
            this.binWatcher.Changed += new FileSystemEventHandler(BinWatcher_Changed);
            this.binWatcher.Created += new FileSystemEventHandler(BinWatcher_Created);
            this.binWatcher.Deleted += new FileSystemEventHandler(BinWatcher_Deleted);
            // Renames reuse the Changed handler; RenamedEventArgs derives from
            // FileSystemEventArgs, so FullPath there is the new name.
            this.binWatcher.Renamed += new RenamedEventHandler(BinWatcher_Changed);           

            // Watches only the project folder, without subdirectories, for an entry named Bin.
            // Creating, deleting or renaming that folder raises Added, Removed or Changed.
            this.binFolderExistanceWatcher = new FileSystemWatcher();
            this.binFolderExistanceWatcher.Path = project.ProjectFolderPath;
            this.binFolderExistanceWatcher.Filter = "Bin";
            this.binFolderExistanceWatcher.EnableRaisingEvents = true;
            this.binFolderExistanceWatcher.Created += new FileSystemEventHandler(this.BinWatcher_Created);
            this.binFolderExistanceWatcher.Deleted += new FileSystemEventHandler(this.BinWatcher_Deleted);
            this.binFolderExistanceWatcher.Renamed += new RenamedEventHandler(this.BinWatcher_Changed);

            // EnableRaisingEvents is turned on only after all handlers are attached. Created and
            // Renamed are reported as Changed rather than Added, while Deleted is reported as
            // Removed.
            this.webConfigWatcher = new FileSystemWatcher(project.ProjectFolderPath, "web.config");
            this.webConfigWatcher.Changed += new FileSystemEventHandler(WebConfigWatcher_Changed);
            this.webConfigWatcher.Deleted += new FileSystemEventHandler(WebConfigWatcher_Deleted);
            this.webConfigWatcher.Created += new FileSystemEventHandler(WebConfigWatcher_Changed);
            this.webConfigWatcher.Renamed += new RenamedEventHandler(WebConfigWatcher_Changed);
            this.webConfigWatcher.EnableRaisingEvents = true;
        }

        private void WebSiteMiscEvents_OnAfterFolderRefresh(object folderBeingRefreshed)
        {
            // The refreshed folder is passed on as its ToString text.
            this.OnAssembliesChanged(folderBeingRefreshed.ToString(), ReferenceChange.Changed);
        }

        private void WebReferencesEvents_WebReferenceChanged(WebReference webReference)
        {
            // Web reference events use the service definition URL as the reference information.
            this.OnAssembliesChanged(webReference.ServiceDefinitionUrl, ReferenceChange.Changed);
        }

        private void WebReferencesEvents_WebReferenceRemoved(WebReference webReference)
        {
            this.OnAssembliesChanged(webReference.ServiceDefinitionUrl, ReferenceChange.Removed);
        }

        private void WebReferencesEvents_WebReferenceAdded(WebReference webReference)
        {
            this.OnAssembliesChanged(webReference.ServiceDefinitionUrl, ReferenceChange.Added);
        }

        private void ReferencesEvents_AssemblyReferenceAdded(AssemblyReference assemblyReference)
        {
            // Assembly reference events pass the strong name, whereas the watcher handlers pass
            // full file paths, so subscribers get both forms.
            this.OnAssembliesChanged(assemblyReference.StrongName, ReferenceChange.Added);
        }

        private void ReferencesEvents_AssemblyReferenceRemoved(AssemblyReference assemblyReference)
        {
            this.OnAssembliesChanged(assemblyReference.StrongName, ReferenceChange.Removed);
        }

        private void BinWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            this.OnAssembliesChanged(e.FullPath, ReferenceChange.Changed);
        }

        private void BinWatcher_Created(object sender, FileSystemEventArgs e)
        {
            this.OnAssembliesChanged(e.FullPath, ReferenceChange.Added);
        }

        private void BinWatcher_Deleted(object sender, FileSystemEventArgs e)
        {
            this.OnAssembliesChanged(e.FullPath, ReferenceChange.Removed);
        }

        private void WebConfigWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            this.OnAssembliesChanged(e.FullPath, ReferenceChange.Changed);
        }

        private void WebConfigWatcher_Deleted(object sender, FileSystemEventArgs e)
        {
            this.OnAssembliesChanged(e.FullPath, ReferenceChange.Removed);
        }
    }
}
