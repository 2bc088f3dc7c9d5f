/*
 * Holds state shared by an Access data source setup: the input and output argument lists, the data
 * source id, its connection and the data file's relative location. The argument lists are kept as
 * given, not copied, and SetArguments replaces both together. The other values are plain settable
 * properties.
 */
using System.Collections.Generic;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.Web.Helpers;
using Microsoft.VSDesigner.VSDesignerPackage;

namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    internal class AccessDataSourceCommonStorage : IDatabaseDataSourceCommonStorage, IPageSetDataStorage
    {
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

        public string DataSourceId { get; set; }
        public DataConnection DataConnection { get; set; }
        public string DataFileRelativeLocation { get; set; }

        public AccessDataSourceCommonStorage(IList<ArgumentInfo> inputs, IList<ArgumentInfo> outputs)
        {
            SetArguments(inputs, outputs);
        }

        /// <summary>
        /// Either list may be null, in which case its getter returns null.
        /// </summary>
        public void SetArguments(IList<ArgumentInfo> inputs, IList<ArgumentInfo> outputs)
        {
            this.inputs = inputs;
            this.outputs = outputs;
        }

        private IList<ArgumentInfo> outputs;
        private IList<ArgumentInfo> inputs;
    }
}
