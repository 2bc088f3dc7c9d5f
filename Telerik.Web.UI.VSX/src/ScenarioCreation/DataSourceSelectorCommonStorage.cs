/*
 * Holds the state that the pages of the data source selector share. This is the wizard's input and
 * output argument lists, the chosen data source and a data source ID. The page set creates it from
 * its own Input and Output, and SetArguments replaces both lists.
 */
using System.Collections.Generic;
using Telerik.VSX;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.Web.UI.VSX.Helpers;
using Telerik.Web.UI.VSX.ProjectConfigurators;
namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    internal class DataSourceSelectorCommonStorage : IPageSetDataStorage
    {
        private IList<ArgumentInfo> outputs;
        private IList<ArgumentInfo> inputs;
        public DataSourceSelectorCommonStorage(IList<ArgumentInfo> inputs, IList<ArgumentInfo> outputs)
        {
            this.inputs = inputs;
            this.outputs = outputs;
            // SelectedDataSource starts as an empty string rather than null. DataSourceId has no
            // default and stays null until it is assigned.
            SelectedDataSource = string.Empty;
        }
        public IList<ArgumentInfo> Outputs
        {
            get
            {
                return outputs;
            }
        }
        public IList<ArgumentInfo> Inputs
        {
            get
            {
                return inputs;
            }
        }
        public string SelectedDataSource
        {
            get;
            set;
        }
        public string DataSourceId
        {
            get;
            set;
        }
        /// <summary>
        /// Both lists are replaced together, and the Inputs and Outputs properties then return the
        /// new references.
        /// </summary>
        public void SetArguments(IList<ArgumentInfo> inputs, IList<ArgumentInfo> outputs)
        {
            this.inputs = inputs;
            this.outputs = outputs;
        }
    }
}
