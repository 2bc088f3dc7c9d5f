/*
 * Adds a connection string to the project configuration through ConnectionStringHelper, using the
 * name, provider and value taken from the wizard arguments. When an entry with that name already
 * exists, it shows a Yes/No message box and overwrites the entry only if the user agrees.
 */
using Telerik.VSX.WizardEngine.Actions;
using Telerik.VSX.WizardEngine;
using Telerik.WizardFramework;

namespace Telerik.Web.UI.VSX.Actions
{
    public class CreateConnectionString : ActionBase
    {
        const string ConnectionStringNamePropertyKey = "ConnectionStringName";
        const string ProviderNamePropertyKey = "ProviderName";
        const string ConnectionStringPropertyKey = "ConnectionString";
        const string WarningFormatString = "A connection string with the name {0} is present. Do you want the scenario wizard to update it?";
        const string WarningTitle = "Replace connection string";

        public override void Execute(WizardContext wizardContext, IPropertyDataDictionary arguments)
        {
            // The three argument values are cast straight to string, so each entry must hold a
            // string or null.
            string connectionStringName = (string)arguments[ConnectionStringNamePropertyKey].Value;
            string providerName = (string)arguments[ProviderNamePropertyKey].Value;
            string connectionString = (string)arguments[ConnectionStringPropertyKey].Value;
            ConnectionStringHelper helper = new ConnectionStringHelper(wizardContext);

            if (!helper.CheckConnectionStringPresent(connectionStringName))
            {
                helper.AddConnectionString(connectionStringName, providerName, connectionString);
            }
            else
            {
                // Answering No leaves the existing entry as it was, and nothing is added.
                if ( System.Windows.Forms.MessageBox.Show(
                    string.Format(CreateConnectionString.WarningFormatString, connectionStringName),
                    CreateConnectionString.WarningTitle, 
                     System.Windows.Forms.MessageBoxButtons.YesNo ) == System.Windows.Forms.DialogResult.Yes)
                {
                    helper.UpdateConnectionString(connectionStringName, providerName, connectionString);
                }
            }            
        }
    }
}
