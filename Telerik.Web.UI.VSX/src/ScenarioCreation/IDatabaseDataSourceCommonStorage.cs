/*
 * Page-set data storage that also exposes a DataConnection, which callers can read and replace.
 */
namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    using System.Runtime.CompilerServices;
    using Microsoft.VSDesigner.VSDesignerPackage;
    using Telerik.VSX.WizardEngine;

    internal interface IDatabaseDataSourceCommonStorage : IPageSetDataStorage
    {
        DataConnection DataConnection
        {
            get;
            set;
        }
    }
}
