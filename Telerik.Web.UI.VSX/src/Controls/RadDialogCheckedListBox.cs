using System;
using Telerik.VSX.WizardEngine.Controls;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.Web.UI.VSX.Controls.Models;
using Telerik.Web.UI.VSX.Controls.UI;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.VSX.WizardEngine;
using Telerik.WizardFramework;

namespace Telerik.Web.UI.VSX.Controls
{
    /// <summary>
    /// Wizard field for choosing which RadWindow dialogs to include; at least one must stay
    /// selected.
    /// </summary>
    internal class RadDialogCheckedListBox : WizardControl<RadDialogCheckedListBoxModel, RadDialogCheckedListBoxUI>
    {
        #region Associated Properties

        /// <summary>
        /// <value> This constant specifies the name of the property that holds the information whether the RadAlert is checked. </value>
        /// </summary>
        public const string RadAlertSelectedPropertyName = "RadAlertSelected";

        /// <summary>
        /// <value> This constant specifies the name of the property that holds the information whether the RadPrompt is checked. </value>
        /// </summary>
        public const string RadPromptSelectedPropertyName = "RadPromptSelected";

        /// <summary>
        /// <value> This constant specifies the name of the property that holds the information whether the RadConfirm is checked. </value>
        /// </summary>
        public const string RadConfirmSelectedPropertyName = "RadConfirmSelected";

        #endregion

        public RadDialogCheckedListBox(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
           // Valid from the start because InitModel selects all three dialogs and the change
           // handler never lets all be cleared.
           IsValid = true;
        }

        /// <summary>
        /// Unknown property names yield null rather than throwing.
        /// </summary>
        public override object GetPropertyValue(string propertyName)
        {
            switch (propertyName)
            {
                case RadAlertSelectedPropertyName:
                    return Model.RadAlertSelected;
                case RadConfirmSelectedPropertyName:
                    return Model.RadConfirmSelected;
                case RadPromptSelectedPropertyName:
                    return Model.RadPromptSelected;
            }

            return null;
        }

        protected override void InitModel(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            Model.RadAlertSelected = true;
            Model.RadConfirmSelected = true;
            Model.RadPromptSelected = true;
        }

        bool subscribed = false;

        /// <summary>
        /// PostInit can run more than once; the flag stops the handler being attached again, which
        /// would run UICheckBoxCheckedChanged twice per toggle.
        /// </summary>
        protected override void PostInit()
       {
           base.PostInit();

           if (this.subscribed)
           {
               return;
           }

           this.UI.CheckBoxCheckedChanged += new EventHandler(this.UICheckBoxCheckedChanged);
           this.subscribed = true;                                        
       }

        protected override void InitUI()
        {
            this.UI.RadAlertSelected = this.Model.RadAlertSelected;
            this.UI.RadConfirmSelected = this.Model.RadConfirmSelected;
            this.UI.RadPromptSelected = this.Model.RadPromptSelected;
        }

        protected override IWizardControlModel CreateModel()
        {
            return new RadDialogCheckedListBoxModel();
        }

        protected override IWizardControlUI CreateUI(string typeName)
        {
            return new RadDialogCheckedListBoxUI();
        }

        /// <summary>
        /// If the user unticks the last selected dialog, the model keeps its previous state and the
        /// UI is reset from it, so the untick is undone. Setting the UI re-raises this event, but
        /// by then one box is ticked, so the model is simply rewritten with the same values.
        /// </summary>
        void UICheckBoxCheckedChanged(object sender, EventArgs e)
        {
            if (this.UI.RadAlertSelected || this.UI.RadConfirmSelected || this.UI.RadPromptSelected)
            {
                this.Model.RadAlertSelected = this.UI.RadAlertSelected;
                this.Model.RadConfirmSelected = this.UI.RadConfirmSelected;
                this.Model.RadPromptSelected = this.UI.RadPromptSelected;
            }
            else
            {
                //Update the UI to respect the current state of the Model.
                this.UI.RadAlertSelected = this.Model.RadAlertSelected;
                this.UI.RadConfirmSelected = this.Model.RadConfirmSelected;
                this.UI.RadPromptSelected = this.Model.RadPromptSelected;
            }
        }
    }
}
