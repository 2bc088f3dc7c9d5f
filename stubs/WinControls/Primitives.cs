// Stand-in for the themed control library Telerik.VSX.WinControls, which can't be had here: plain
// WinForms subclasses with only the members this code calls. This file holds the primitives, the
// fill and the border that a panel's element tree exposes.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.VSX.WinControls.Primitives
{
    /// <summary>
    /// The background of a control: BackColor is the control's BackColor.
    /// </summary>
    public class FillPrimitive : ControlElement
    {
        private readonly Control owner;

        internal FillPrimitive(Control owner)
        {
            this.owner = owner;
        }

        public Color BackColor
        {
            get { return this.owner.BackColor; }
            set { this.owner.BackColor = value; }
        }

        /// <summary>
        /// The second colour of a gradient fill. Held only: a WinForms control fills its
        /// background with one colour.
        /// </summary>
        public Color BackColor2 { get; set; }
    }

    /// <summary>
    /// The border of a panel: a width of 0 is BorderStyle.None, any other width is FixedSingle.
    /// </summary>
    public class BorderPrimitive : ControlElement
    {
        private readonly Panel owner;

        internal BorderPrimitive(Panel owner)
        {
            this.owner = owner;
        }

        public float Width
        {
            get { return this.owner.BorderStyle == BorderStyle.None ? 0f : 1f; }
            set { this.owner.BorderStyle = value > 0f ? BorderStyle.FixedSingle : BorderStyle.None; }
        }
    }
}
