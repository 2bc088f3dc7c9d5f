/*
 * Defines the wizard step that saves the SQL data source connection to the application
 * configuration file. It pairs SqlDataSourceCommonStorage with the matching page and hides the
 * step depending on the ShouldShowSaveConnectionStringPage property. It also supplies a save
 * action that takes the DataConnection output argument as input.
 */
using System;
using System.Collections.Generic;

using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.WizardFramework;
using Telerik.WizardFramework.Navigation;
using Telerik.Web.UI.VSX.Actions;

namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    internal class SqlDataSourceConnectionString: PredefinedPageDef<SqlDataSourceCommonStorage, Pages.SqlDataSourceConnectionString>
    {
        #region Ctor

        public SqlDataSourceConnectionString()
        {
            this.Title = "Save connection";
            this.Description = "Save your connection to the application configuration file";
        }

        #endregion

        #region Override Props and Methods

        public override ICondition VisibilityCondition
        {
            get
            {
                // Built on the ShouldShowSaveConnectionStringPage property and the value true; a
                // new condition object is returned on each read.
                return new PropertyMissingOrMatchCondition("ShouldShowSaveConnectionStringPage", true);
            }
        }

        public override IList<IActionDef> Actions
        {
            get
            {
                // Each read builds a new one-item list, and that item is null when the save action
                // cannot be set up.
                return new List<IActionDef>() { GetSaveConnectionStringActionDefinition() };
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns null when no output argument has property name DataConnection or the page's
        /// storage has no connection string name. Otherwise it wraps a SaveConnectionString action
        /// with that argument as its only input.
        /// </summary>
        private IActionDef GetSaveConnectionStringActionDefinition()
        {
            ArgumentInfo dataConnectionArgument = GetArgumentByPropertyName(this.CommonStorage.Outputs, "DataConnection");
            if (dataConnectionArgument == null
                || String.IsNullOrEmpty(base.UI.DataStorage.ConnectionStringName))
            {
                return null;
            }

            return new ActionDef(new SaveConnectionString())
            {
                Input =
                {
                    dataConnectionArgument
                }
            };
        }

        /// <summary>
        /// Linear search returning the first argument whose PropertyName matches exactly, or null
        /// when none does.
        /// </summary>
        private ArgumentInfo GetArgumentByPropertyName(IList<ArgumentInfo> arguments, string propertyName)
        {
            foreach (ArgumentInfo arg in arguments)
            {
                if (arg.PropertyName == propertyName)
                {
                    return arg;
                }
            }
            return null;
        }

        #endregion

    }

}
