/*
 * Holds the input and output argument lists and the data source ID shared across a page set. The
 * lists are stored as the same references the caller passed, so later changes made through those
 * lists show up here.
 */
using System.Collections.Generic;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;

namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    /// <summary>
    /// This class is used for storing input and output data of XmlDataSource control.
    /// </summary>
    internal class XmlDataSourceCommonStorage : IPageSetDataStorage
    {
        private IList<ArgumentInfo> outputs;
        private IList<ArgumentInfo> inputs;

        public XmlDataSourceCommonStorage(IList<ArgumentInfo> inputs, IList<ArgumentInfo> outputs)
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

        /// <summary>
        /// Replaces both lists together, storing a null as given.
        /// </summary>
        public void SetArguments(IList<ArgumentInfo> inputs, IList<ArgumentInfo> outputs)
        {
            this.inputs = inputs;
            this.outputs = outputs;
        }
    }
}
