// Stand-in for Visual Studio, which can't be had here. The code finds Visual Studio's dynamic type
// service by this type's name and asks it, by reflection, for a project's type services.
using System.ComponentModel.Design;
using Microsoft.VisualStudio.Shell.Interop;

namespace Microsoft.VisualStudio.Shell.Design
{
    /// <summary>
    /// The types a project can use: of the whole project, or as seen from one of its items.
    /// </summary>
    public abstract class DynamicTypeService
    {
        public abstract ITypeDiscoveryService GetTypeDiscoveryService(IVsHierarchy hierarchy);

        public abstract ITypeResolutionService GetTypeResolutionService(IVsHierarchy hierarchy, uint itemid);
    }
}
