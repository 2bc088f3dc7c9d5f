using System.Collections.Generic;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.WizardFramework;

namespace Telerik.VSX.WizardEngine
{
    /// <summary>
    /// A page set named by type in a scenario file; it gets the file's input and output arguments.
    /// </summary>
    public interface IContainablePageSet : IWizardItemContainer
    {
        void PopulateArguments(List<ArgumentInfo> input, List<ArgumentInfo> output);
    }
}
