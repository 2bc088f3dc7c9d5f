// Stand-in for Visual Studio, which can't be had here. No package serves the VsWebSite interop
// types, so this file declares the ones the code uses: a web site's automation object, its
// assembly references and the events it raises when they change.
using System.Collections;

namespace VsWebSite
{
    public interface VSWebSite
    {
        AssemblyReferences References { get; }

        EnvDTE.Project Project { get; }

        VSWebSiteEvents VSWebSiteEvents { get; }
    }

    public interface AssemblyReferences : IEnumerable
    {
        int Count { get; }

        EnvDTE.Project ContainingProject { get; }

        /// <summary>
        /// By name or by 1-based position.
        /// </summary>
        AssemblyReference Item(object index);

        AssemblyReference AddFromFile(string bstrPath);

        AssemblyReference AddFromGAC(string bstrAssemblyName);

        AssemblyReference AddFromProject(EnvDTE.Project pProj);
    }

    public interface AssemblyReference
    {
        string Name { get; }

        string FullPath { get; }

        string StrongName { get; }

        AssemblyReferenceType ReferenceKind { get; }

        EnvDTE.Project ContainingProject { get; }

        /// <summary>
        /// The project a client-project reference points to; null otherwise.
        /// </summary>
        EnvDTE.Project ReferencedProject { get; }

        void Remove();
    }

    public enum AssemblyReferenceType
    {
        AssemblyReferenceBin,
        AssemblyReferenceConfig,
        AssemblyReferenceClientProject
    }

    /// <summary>
    /// A web reference of a site.
    /// </summary>
    public interface WebReference
    {
        string ServiceDefinitionUrl { get; }
    }

    /// <summary>
    /// The event sources of a site.
    /// </summary>
    public interface VSWebSiteEvents
    {
        AssemblyReferencesEvents AssemblyReferencesEvents { get; }

        WebReferencesEvents WebReferencesEvents { get; }

        WebSiteMiscEvents WebSiteMiscEvents { get; }
    }

    public delegate void _dispAssemblyReferencesEvents_AssemblyReferenceAddedEventHandler(AssemblyReference AssemblyRef);

    public delegate void _dispAssemblyReferencesEvents_AssemblyReferenceRemovedEventHandler(AssemblyReference AssemblyRef);

    public delegate void _dispWebReferencesEvents_WebReferenceAddedEventHandler(WebReference WebRef);

    public delegate void _dispWebReferencesEvents_WebReferenceChangedEventHandler(WebReference WebRef);

    public delegate void _dispWebReferencesEvents_WebReferenceRemovedEventHandler(WebReference WebRef);

    public delegate void _dispWebSiteMiscEvents_OnAfterFolderRefreshEventHandler(object Folder);

    public interface AssemblyReferencesEvents
    {
        event _dispAssemblyReferencesEvents_AssemblyReferenceAddedEventHandler AssemblyReferenceAdded;

        event _dispAssemblyReferencesEvents_AssemblyReferenceRemovedEventHandler AssemblyReferenceRemoved;
    }

    public interface WebReferencesEvents
    {
        event _dispWebReferencesEvents_WebReferenceAddedEventHandler WebReferenceAdded;

        event _dispWebReferencesEvents_WebReferenceChangedEventHandler WebReferenceChanged;

        event _dispWebReferencesEvents_WebReferenceRemovedEventHandler WebReferenceRemoved;
    }

    public interface WebSiteMiscEvents
    {
        event _dispWebSiteMiscEvents_OnAfterFolderRefreshEventHandler OnAfterFolderRefresh;
    }
}
