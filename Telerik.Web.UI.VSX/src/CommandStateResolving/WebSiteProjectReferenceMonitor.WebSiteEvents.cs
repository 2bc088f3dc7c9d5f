using VsWebSite;

namespace Telerik.Web.UI.VSX.CommandStateResolving
{
    public partial class WebSiteProjectReferenceMonitor
    {
        // The event sources are kept: Visual Studio raises a site's events only while they are held.
        private AssemblyReferencesEvents assemblyReferencesEvents;
        private WebReferencesEvents webReferencesEvents;
        private WebSiteMiscEvents webSiteMiscEvents;

        /// <summary>
        /// Hooks the site's reference and folder refresh events; a project that is not a web site
        /// (null) has none.
        /// </summary>
        private void TrySubscribeToWebSiteEvents(VSWebSite webSite)
        {
            if (webSite == null)
            {
                return;
            }

            VSWebSiteEvents events = webSite.VSWebSiteEvents;
            this.assemblyReferencesEvents = events.AssemblyReferencesEvents;
            this.assemblyReferencesEvents.AssemblyReferenceAdded += this.ReferencesEvents_AssemblyReferenceAdded;
            this.assemblyReferencesEvents.AssemblyReferenceRemoved += this.ReferencesEvents_AssemblyReferenceRemoved;

            this.webReferencesEvents = events.WebReferencesEvents;
            this.webReferencesEvents.WebReferenceAdded += this.WebReferencesEvents_WebReferenceAdded;
            this.webReferencesEvents.WebReferenceChanged += this.WebReferencesEvents_WebReferenceChanged;
            this.webReferencesEvents.WebReferenceRemoved += this.WebReferencesEvents_WebReferenceRemoved;

            this.webSiteMiscEvents = events.WebSiteMiscEvents;
            this.webSiteMiscEvents.OnAfterFolderRefresh += this.WebSiteMiscEvents_OnAfterFolderRefresh;
        }
    }
}
