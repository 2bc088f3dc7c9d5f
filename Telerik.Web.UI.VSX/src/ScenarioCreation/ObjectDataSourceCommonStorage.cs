/*
 * Shared state for the ObjectDataSource wizard pages. It holds the input and output argument lists
 * the page set was configured with, plus the data source ID, the chosen type and the methods
 * picked for select, update, insert and delete. These properties stay null until a page assigns
 * them.
 */
using System.Collections.Generic;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;


namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    internal class ObjectDataSourceCommonStorage: IPageSetDataStorage
    {

        public ObjectDataSourceCommonStorage(IList<ArgumentInfo>inputs,IList<ArgumentInfo>outputs)
        {
            // Same path as a later SetArguments call, so both lists can be replaced after
            // construction.
            SetArguments(inputs, outputs);
        }
        public string DataSourceId
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the caller's list reference, not a copy, so changes to that list show through
        /// Outputs.
        /// </summary>
        IList<ArgumentInfo> outputs;
        public IList<ArgumentInfo> Outputs
        {
            get {return outputs;}
        }

        IList<ArgumentInfo> inputs;
        public IList<ArgumentInfo> Inputs
        {
            get { return inputs; }
        }

        public TypeItem TypeItem
        {
            get;
            set;
        }

        /// <summary>
        /// Each method item can be set on its own, so any of the four may remain null.
        /// </summary>
        public MethodItem SelectMethodItem
        {
            get;
            set;
        }
        public MethodItem UpdateMethodItem
        {
            get;
            set;
        }
        public MethodItem InsertMethodItem
        {
            get;
            set;
        }
        public MethodItem DeleteMethodItem
        {
            get;
            set;
        }

        public void SetArguments(IList<ArgumentInfo> inputs, IList<ArgumentInfo> outputs)
        {
            // Both fields are replaced together, and null lists are stored as given.
            this.inputs = inputs;
            this.outputs = outputs;
        }
    }
}
