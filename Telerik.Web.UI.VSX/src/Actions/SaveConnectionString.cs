/*
 * Wizard action that adds a connection string, through a ConnectionStringHelper built from the
 * wizard context, for each argument whose value is a DataConnection; arguments holding any other
 * value are skipped.
 */
using Microsoft.VSDesigner.VSDesignerPackage;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Actions;
using Telerik.WizardFramework;

namespace Telerik.Web.UI.VSX.Actions
{
    public class SaveConnectionString : ActionBase
    {
        public override void Execute(WizardContext wizardContext, IPropertyDataDictionary arguments)
        {
            ConnectionStringHelper helper = new ConnectionStringHelper(wizardContext);
            foreach (PropertyData propertyData in arguments.Values)
            {
                if (propertyData.Value is DataConnection)
                {
                    helper.AddConnectionString((DataConnection)propertyData.Value);
                }
            }
        }
    }
}
