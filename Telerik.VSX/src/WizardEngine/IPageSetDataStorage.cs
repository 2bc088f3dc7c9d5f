using System.Collections.Generic;
using Telerik.VSX.WizardEngine.Configuration;

namespace Telerik.VSX.WizardEngine
{
    /// <summary>
    /// What the pages of one page set share: the set's input and output arguments, given again
    /// when the scenario hands the set its own.
    /// </summary>
    public interface IPageSetDataStorage
    {
        IList<ArgumentInfo> Inputs { get; }

        IList<ArgumentInfo> Outputs { get; }

        void SetArguments(IList<ArgumentInfo> inputs, IList<ArgumentInfo> outputs);
    }
}
