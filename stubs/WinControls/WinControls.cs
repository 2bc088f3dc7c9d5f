// Stand-in for the themed control library Telerik.VSX.WinControls, which can't be had here: plain
// WinForms subclasses with only the members this code calls. This file holds the root namespace:
// the enumerations, the theme service and the element objects that stand for parts of a control.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.VSX.WinControls
{
    /// <summary>
    /// How a combo box takes its text; maps one to one onto <see cref="ComboBoxStyle"/>.
    /// </summary>
    public enum RadDropDownStyle
    {
        DropDown,
        DropDownList
    }

    /// <summary>
    /// How an element sizes itself. WinForms has no such setting, so the value is only held.
    /// </summary>
    public enum RadAutoSizeMode
    {
        WrapAroundChildren,
        FitToAvailableSize
    }

    /// <summary>
    /// Whether an element is shown.
    /// </summary>
    public enum ElementVisibility
    {
        Visible,
        Hidden
    }

    /// <summary>
    /// Whether an item shows its image, its text or both. Held only: the WinForms controls here
    /// show their text as usual.
    /// </summary>
    public enum DisplayStyle
    {
        Image,
        ImageAndText,
        Text
    }

    /// <summary>
    /// Applies a named theme to a control and its children.
    /// </summary>
    public static class ThemeResolutionService
    {
        /// <summary>
        /// Does nothing visible: this stand-in has no themes, so the controls keep their plain
        /// WinForms look. The call is only traced.
        /// </summary>
        public static void ApplyThemeToControlTree(Control control, string themeName)
        {
            Trace.WriteLine("No themes in this stand-in: theme '" + themeName + "' is not applied.", "Telerik.VSX.WinControls");
        }
    }

    /// <summary>
    /// A part of a control (its root, a fill, a border, a header, an item), as a plain object. Its
    /// settings take effect where WinForms has the same notion and are only held otherwise.
    /// </summary>
    public class ControlElement
    {
        private readonly List<ControlElement> children;

        internal ControlElement(params ControlElement[] children)
        {
            this.children = new List<ControlElement>(children);
        }

        public IList<ControlElement> Children
        {
            get { return this.children.AsReadOnly(); }
        }

        /// <summary>
        /// Held only: WinForms has no stretching of a control inside its own bounds.
        /// </summary>
        public bool StretchHorizontally { get; set; }

        /// <summary>
        /// Held only, like <see cref="StretchHorizontally"/>.
        /// </summary>
        public bool StretchVertically { get; set; }

        public ControlElement GetChildAt(int index)
        {
            return this.children[index];
        }
    }

    /// <summary>
    /// The root element of a control; its ForeColor is the control's ForeColor.
    /// </summary>
    public class ControlRootElement : ControlElement
    {
        private readonly Control owner;

        internal ControlRootElement(Control owner)
        {
            this.owner = owner;
        }

        public Color ForeColor
        {
            get { return this.owner.ForeColor; }
            set { this.owner.ForeColor = value; }
        }

        /// <summary>
        /// Held only; see <see cref="RadAutoSizeMode"/>.
        /// </summary>
        public RadAutoSizeMode AutoSizeMode { get; set; }
    }

    /// <summary>
    /// An item shown inside a control: a combo box or list box entry, or a tab. Lists show it by
    /// its Text.
    /// </summary>
    public class RadItem : ControlElement
    {
        private string text = string.Empty;

        public virtual string Text
        {
            get { return this.text; }
            set { this.text = value ?? string.Empty; }
        }

        public string Name { get; set; }

        public object Tag { get; set; }

        public override string ToString()
        {
            return this.Text;
        }
    }

    /// <summary>
    /// A list of items. Standing alone it is a plain list; a tab strip's Items keeps the strip's
    /// tab pages in step with it.
    /// </summary>
    public class RadItemCollection : Collection<RadItem>
    {
        public void AddRange(RadItem[] items)
        {
            foreach (RadItem item in items)
            {
                this.Add(item);
            }
        }
    }
}
