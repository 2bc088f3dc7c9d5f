// Stand-in: the public controls of one assembly of an installed control suite. The real suites
// are the maker's products and can't be had; this file is built once per placeholder assembly.
// The web suite's controls carry the skins embedded in their assembly (Telerik.Web.UI has two, its
// separate skins assembly Telerik.Web.UI.Skins two more), as the skin selector reads them.
using System;
using System.ComponentModel;

#if SUITE_WEB || SUITE_WEBSKINS
namespace Telerik.Web
{
    /// <summary>
    /// A skin of a control, embedded in the control's assembly.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class EmbeddedSkinAttribute : Attribute
    {
        public EmbeddedSkinAttribute(string controlName, string skinName)
        {
            this.ControlName = controlName;
            this.SkinName = skinName;
        }

        public string ControlName { get; private set; }

        public string SkinName { get; private set; }
    }
}
#endif

#if SUITE_WEBSKINS
namespace Telerik.Web.UI.Skins
{
    [Telerik.Web.EmbeddedSkin("Button", "Office2007")]
    [Telerik.Web.EmbeddedSkin("Button", "Vista")]
    public class RadButton
    {
    }
}
#else
#if SUITE_WEB
namespace Telerik.Web.UI
#elif SUITE_WINFORMS
namespace Telerik.WinControls.UI
#else
namespace Telerik.Windows.Controls
#endif
{
    /// <summary>
    /// A control's toolbox category; the toolbox fixer reads it by this simple name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class TelerikToolboxCategoryAttribute : Attribute
    {
        public TelerikToolboxCategoryAttribute(string title)
        {
            this.Title = title;
        }

        public string Title { get; private set; }
    }

#if SUITE_WEB
    [Telerik.Web.EmbeddedSkin("Button", "Default")]
    [Telerik.Web.EmbeddedSkin("Button", "Black")]
#endif
    [TelerikToolboxCategory("Buttons")]
    public class RadButton : Component
    {
    }

    [TelerikToolboxCategory("Data")]
    public class RadGridView : Component
    {
    }
}
#endif
