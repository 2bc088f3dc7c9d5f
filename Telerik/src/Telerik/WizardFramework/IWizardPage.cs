/*
 * A shown wizard page: it is set up from its definition, the context and the data gathered so far.
 * It reports validity and busy changes by event and hands back its own data.
 */
using System;
using Telerik.WizardFramework.UI;

namespace Telerik.WizardFramework
{
    public interface IWizardPage
    {
        event EventHandler InformationGatheringReady;

        event EventHandler ValidStateChanged;

        event EventHandler BusyStateChanged;

        IPageUI UI { get; }

        bool IsValid { get; }

        bool IsBusy { get; }

        void Init(IWizardPageDef pageDefinition, IWizardContext wizardContext, IPropertyDataDictionary allGatheredData);

        void PostAddToControls();

        StopProcessingResult StopProcessing(bool force);

        IPropertyDataDictionary GetData();
    }
}
