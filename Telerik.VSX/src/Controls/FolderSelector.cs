/*
 * A wizard control that lets the user pick a folder path, starting from the user's personal
 * documents folder, and exposes the chosen path as its "value" property. InitModel fills the model
 * with that starting folder and with the label read from the editor's Title attribute, then marks
 * the control valid. InitUI copies both to the UI, subscribes to path changes and then lets the
 * base class apply the enabled state. Every browsed path is checked: the valid state follows each
 * check, and the model keeps only the paths that pass.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Telerik.VSX.Controls.Models;
using Telerik.VSX.Controls.UI;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.VSX.WizardEngine.Controls;
using Telerik.VSX.WizardEngine;

namespace Telerik.VSX.Controls
{
    public class FolderSelector : EnableStateWizardControl<FolderSelectorModel, IFolderSelectorUI>
    {
        public FolderSelector(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
        }

        protected string LabelPropertyName
        {
            get {
                return "Title";
            }
        }

        /// <summary>
        /// Only "value", compared case-insensitively, is answered, with the model's folder; any
        /// other name yields null.
        /// </summary>
        public override object GetPropertyValue(string propertyName)
        {
            if (propertyName.Equals("value",StringComparison.InvariantCultureIgnoreCase))
            {
                return Model.SelectedFolder;
            }else{
                return null;
            }
        }

        protected override IWizardControlModel CreateModel()
        {
            return new FolderSelectorModel();
        }

        protected override IWizardControlUI CreateUI(string typeName)
        {
            return new FolderSelectorUI();
        }

        protected override void InitModel(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            Model.SelectedFolder = GetInitialFolder();
            Model.Label = GetTitle();
            // The starting folder is treated as valid without being run through
            // CheckFilePathValid.
            this.SetValidState(true);           
        }

        protected override void InitUI()
        {
            this.UI.SetLabel(this.Model.Label);
            this.UI.SetPath(this.Model.SelectedFolder);
            this.UI.FileChanged += UI_FileChanged;

            // Called last, so the warning text and enabled state are applied after the label and
            // path are set.
            base.InitUI();
        }

        protected virtual string GetTitle()
        {
            var editor = this.FieldInfo.Editor;
            var title = WizardControlBase.SafeGetAttributeValue(editor.CustomAttributes, this.LabelPropertyName, string.Empty);

            return title;
        }

        protected virtual string GetInitialFolder()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }

        /// <summary>
        /// An invalid path marks the control invalid but leaves the previously accepted folder in
        /// the model.
        /// </summary>
        void UI_FileChanged(object sender, FileChangedEventArgs e)
        {
            var isPathValid = this.CheckFilePathValid(e.BrowsedPath);
            this.SetValidState(isPathValid);
            if (isPathValid)
            {
               Model.SelectedFolder = e.BrowsedPath;                                             
            }
        }

        /// <summary>
        /// A path passes only if it contains no invalid path characters and is rooted. For example,
        /// "C:\Temp" passes and "Temp\Sub" fails.
        /// </summary>
        private bool CheckFilePathValid(string path)
        {
            var chars = Path.GetInvalidPathChars();
            if (path.IndexOfAny(chars) >= 0)
            {
                return false;
            }                                

            // Any of these exceptions from IsPathRooted counts as an invalid path, so it does not
            // propagate out of the event handler.
            try
            {
                return Path.IsPathRooted(path);
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (PathTooLongException)
            {
                return false;
            }
            catch (NotSupportedException)
            {
                return false;
            }
        }


    }
}
