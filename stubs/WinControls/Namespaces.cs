// Stand-in for the themed control library Telerik.VSX.WinControls, which can't be had here: plain
// WinForms subclasses with only the members this code calls. The code imports these namespaces but
// uses nothing from them; each holds one internal marker so that the namespace exists.
namespace Telerik.VSX.WinControls.Themes
{
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.VSX.WinControls.Design
{
    internal static class NamespaceMarker
    {
    }
}

namespace Telerik.VSX.WinControls.UI.Wizard
{
    internal static class NamespaceMarker
    {
    }
}
