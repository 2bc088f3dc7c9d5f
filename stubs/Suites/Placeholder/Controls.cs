// Stand-in: the public controls of one assembly of an installed control suite. The real suites
// are the maker's products and can't be had; this file is built once per placeholder assembly.
using System;
using System.ComponentModel;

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

    [TelerikToolboxCategory("Buttons")]
    public class RadButton : Component
    {
    }

    [TelerikToolboxCategory("Data")]
    public class RadGridView : Component
    {
    }
}
