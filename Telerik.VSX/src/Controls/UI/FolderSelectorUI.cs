/*
 * Lets the user choose a folder by typing a path or by picking one in a folder browser dialog.
 * Either way the path ends up in the text box, whose TextChanged handler passes the current text
 * to EventHelper under the FileChanged key, so listeners see each edit, each dialog pick and each
 * SetPath call. Handlers are stored in the control's Events list under a private key object, which
 * the explicit IEventRaiser.Events property exposes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Telerik.VSX.Internal.Helpers;
using Telerik.WizardFramework;

namespace Telerik.VSX.Controls.UI
{
    internal partial class FolderSelectorUI : ScenarioWizardControl, IFolderSelectorUI
    {
        private object fileChangedEvent = new object();

        public FolderSelectorUI()
        {
            InitializeComponent();
        }

        public event EventHandler<FileChangedEventArgs> FileChanged
        {
            add { this.Events.AddHandler(this.fileChangedEvent, value); }
            remove { this.Events.RemoveHandler(this.fileChangedEvent, value); }
        }

        EventHandlerList IEventRaiser.Events
        {
            get { return this.Events; }
        }

        public void SetLabel(string label)
        {
            this.lblTitle.Text = TextFormatter.FormatControlLabelText(label);
        }

        public void SetPath(string path)
        {
            this.txtFolderSelector.Text = path;
        }

        public void SetEnabledState(bool enabledState)
        {
            this.lblTitle.Enabled = enabledState;
            this.txtFolderSelector.Enabled = enabledState;
            this.btnBrowse.Enabled = enabledState;
        }

        public void SetDisabledStateMessage(string message)
        {
            // Not used.
        }

        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            // The dialog starts at the typed folder only if that folder exists; otherwise it keeps
            // its previous selection.
            if (Directory.Exists(this.txtFolderSelector.Text))
            {
                this.folderBrowserDialog1.SelectedPath = this.txtFolderSelector.Text;
            }

            DialogResult result = this.folderBrowserDialog1.ShowDialog();
            // A cancelled dialog leaves the text box untouched.
            if (result == DialogResult.OK)
            {
                this.txtFolderSelector.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }

        private void TxtFolderSelector_TextChanged(object sender, EventArgs e)
        {
            EventHelper.RaiseEvent<FileChangedEventArgs>(this, this.fileChangedEvent, new FileChangedEventArgs(this.txtFolderSelector.Text));
        }
    }
}
