// Stand-in for the themed control library Telerik.VSX.WinControls, which can't be had here: plain
// WinForms subclasses with only the members this code calls. This file holds the push, toggle,
// check and radio buttons and their toggle event.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.VSX.WinControls.Enumerations;

namespace Telerik.VSX.WinControls.UI
{
    /// <summary>
    /// Handles a change of a button's toggle state.
    /// </summary>
    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    /// <summary>
    /// Sent with a change of toggle state; the new state is on the sender.
    /// </summary>
    public class StateChangedEventArgs : EventArgs
    {
        internal StateChangedEventArgs()
        {
        }
    }

    /// <summary>
    /// A Button, so it serves as a form's AcceptButton or CancelButton.
    /// </summary>
    public class RadButton : Button, ISupportInitialize
    {
        /// <summary>
        /// Held only: there are no themes in this stand-in.
        /// </summary>
        public string ThemeName { get; set; }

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
    /// A CheckBox drawn as a push button that stays down while On.
    /// </summary>
    public class RadToggleButton : CheckBox, ISupportInitialize
    {
        public RadToggleButton()
        {
            this.Appearance = Appearance.Button;
        }

        public ToggleState ToggleState
        {
            get { return this.Checked ? ToggleState.On : ToggleState.Off; }
            set { this.Checked = value == ToggleState.On; }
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
    /// A CheckBox whose ToggleStateChanged is raised with CheckedChanged.
    /// </summary>
    public class RadCheckBox : CheckBox, ISupportInitialize
    {
        private ControlRootElement rootElement;

        public event StateChangedEventHandler ToggleStateChanged;

        public ControlRootElement RootElement
        {
            get { return this.rootElement ?? (this.rootElement = new ControlRootElement(this)); }
        }

        public bool IsChecked
        {
            get { return this.Checked; }
        }

        public ToggleState ToggleState
        {
            get { return this.Checked ? ToggleState.On : ToggleState.Off; }
            set { this.Checked = value == ToggleState.On; }
        }

        /// <summary>
        /// Held only: the box always shows its text, and its Image if one is set.
        /// </summary>
        public DisplayStyle DisplayStyle { get; set; }

        /// <summary>
        /// Nothing to defer: the designer's settings take effect as they are made.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            StateChangedEventHandler handler = this.ToggleStateChanged;
            if (handler != null)
            {
                handler(this, new StateChangedEventArgs());
            }
        }
    }

    /// <summary>
    /// A RadioButton whose ToggleStateChanged is raised with CheckedChanged, so checking one button
    /// raises it on the button turned on and on the one turned off.
    /// </summary>
    public class RadRadioButton : RadioButton, ISupportInitialize
    {
        public event StateChangedEventHandler ToggleStateChanged;

        public bool IsChecked
        {
            get { return this.Checked; }
            set { this.Checked = value; }
        }

        public ToggleState ToggleState
        {
            get { return this.Checked ? ToggleState.On : ToggleState.Off; }
            set { this.Checked = value == ToggleState.On; }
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

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            StateChangedEventHandler handler = this.ToggleStateChanged;
            if (handler != null)
            {
                handler(this, new StateChangedEventArgs());
            }
        }
    }
}
