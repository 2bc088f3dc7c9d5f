using System.Collections.Generic;
using Microsoft.VSDesigner.VSDesignerPackage;
using Telerik.VSX.WizardEngine.Configuration;

namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    /// <summary>
    /// Shared state for the SQL data source wizard pages: the chosen connection and the name it is
    /// kept under in the configuration, null while it is kept nowhere.
    /// </summary>
    internal class SqlDataSourceCommonStorage : IDatabaseDataSourceCommonStorage
    {
        private IList<ArgumentInfo> outputs;
        private IList<ArgumentInfo> inputs;

        public SqlDataSourceCommonStorage(IList<ArgumentInfo> inputs, IList<ArgumentInfo> outputs)
        {
            SetArguments(inputs, outputs);
        }

        public IList<ArgumentInfo> Outputs
        {
            get { return outputs; }
        }

        public IList<ArgumentInfo> Inputs
        {
            get { return inputs; }
        }

        public string DataSourceId { get; set; }

        public DataConnection DataConnection { get; set; }

        public string ConnectionStringName { get; set; }

        public void SetArguments(IList<ArgumentInfo> inputs, IList<ArgumentInfo> outputs)
        {
            this.inputs = inputs;
            this.outputs = outputs;
        }
    }
}
