// Stand-in for the themed control library Telerik.VSX.WinControls, which can't be had here: plain
// WinForms subclasses with only the members this code calls. This file holds the label and the
// text editors.
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Telerik.VSX.WinControls.UI
{
    /// <summary>
    /// A Label that sizes itself to its text unless AutoSize is turned off, as the designer code
    /// here expects (it writes AutoSize = false where a label must keep its size).
    /// </summary>
    public class RadLabel : Label, ISupportInitialize
    {
        private ControlRootElement rootElement;

        public RadLabel()
        {
            this.AutoSize = true;
        }

        public ControlRootElement RootElement
        {
            get { return this.rootElement ?? (this.rootElement = new ControlRootElement(this)); }
        }

        /// <summary>
        /// Nothing to defer: the designer's settings take effect as they are made.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// A TextBox.
    /// </summary>
    public class RadTextBox : TextBox, ISupportInitialize
    {
        private ControlRootElement rootElement;

        public ControlRootElement RootElement
        {
            get { return this.rootElement ?? (this.rootElement = new ControlRootElement(this)); }
        }

        /// <summary>
        /// Scroll bars when the text needs them: a vertical scroll bar, which a multiline box
        /// shows when its lines overflow.
        /// </summary>
        public bool AutoScroll
        {
            get { return this.ScrollBars != ScrollBars.None; }
            set { this.ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None; }
        }

        /// <summary>
        /// A text box can't show through to its parent, so a see-through colour leaves the usual
        /// background in place instead of throwing.
        /// </summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value.A < 255 ? Color.Empty : value; }
        }

        /// <summary>
        /// Nothing to defer: the designer's settings take effect as they are made.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// How the Mask of a <see cref="RadMaskedEditBox"/> is read.
    /// </summary>
    public enum MaskType
    {
        /// <summary>No mask: any text is accepted.</summary>
        None,

        /// <summary>The Mask is a WinForms MaskedTextBox mask.</summary>
        Standard
    }

    /// <summary>
    /// A MaskedTextBox whose mask applies while MaskType is Standard.
    /// </summary>
    public class RadMaskedEditBox : MaskedTextBox, ISupportInitialize
    {
        private string mask = string.Empty;
        private MaskType maskType = MaskType.Standard;

        public new string Mask
        {
            get
            {
                return this.mask;
            }
            set
            {
                this.mask = value ?? string.Empty;
                this.ApplyMask();
            }
        }

        public MaskType MaskType
        {
            get
            {
                return this.maskType;
            }
            set
            {
                this.maskType = value;
                this.ApplyMask();
            }
        }

        /// <summary>
        /// The culture the mask is read in; null stands for the current culture.
        /// </summary>
        public new CultureInfo Culture
        {
            get { return base.Culture; }
            set { base.Culture = value ?? CultureInfo.CurrentCulture; }
        }

        /// <summary>
        /// The edited value, which is the box's text.
        /// </summary>
        public string Value
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// Nothing to defer: the designer's settings take effect as they are made.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void ApplyMask()
        {
            base.Mask = this.maskType == MaskType.Standard ? this.mask : string.Empty;
        }
    }
}
