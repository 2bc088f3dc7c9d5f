// Stand-in for Visual Studio, which can't be had here. The code finds Visual Studio's dynamic type
// service by this type's name and asks it, by reflection, for a project's type services.
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Shell.Interop;

namespace Microsoft.VisualStudio.Shell.Design
{
    /// <summary>
    /// The types a project can use: of the whole project, or as seen from one of its items. A
    /// service is asked for by its GUID.
    /// </summary>
    [Guid("5328ca1a-4e23-4d82-be97-563c7f803386")]
    public abstract class DynamicTypeService
    {
        public abstract ITypeDiscoveryService GetTypeDiscoveryService(IVsHierarchy hierarchy);

        public abstract ITypeResolutionService GetTypeResolutionService(IVsHierarchy hierarchy, uint itemid);
    }
}
