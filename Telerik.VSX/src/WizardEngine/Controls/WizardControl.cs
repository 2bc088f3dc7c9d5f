/*
 * Generic base that gives wizard controls typed access to the model and UI held by
 * WizardControlBase.
 */
using System.Windows.Forms;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.VSX.WizardEngine;

namespace Telerik.VSX.WizardEngine.Controls
{
    public abstract class WizardControl<TModel, TUI> : WizardControlBase, IWizardControl, ISupportModelWithUI
        where TModel : IWizardControlModel
        where TUI : IWizardControlUI
    {
        public WizardControl(FieldInfo fieldInfo)
            : base(fieldInfo)
        {

        }

        /// <summary>
        /// Hides the base member behind a cast, so a base model that is not a TModel makes this
        /// getter throw InvalidCastException; UI behaves the same way.
        /// </summary>
        protected new TModel Model
        {
            get { return (TModel)base.Model; }
        }

        protected new TUI UI
        {
            get { return (TUI)base.UI; }
        }

        #region ISupportModelWithUI Members

        public IWizardControlUI GetUI()
        {
            return UI;
        }

        #endregion
    }
}
