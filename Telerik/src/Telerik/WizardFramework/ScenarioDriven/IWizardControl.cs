/*
 * A field of a page built from a scenario file. It builds its child fields, is initialised and
 * later reinitialised from all property values and the context, and writes what it collected into
 * the gathered data. It reports validity and busy changes by event.
 */
using System;

namespace Telerik.WizardFramework.ScenarioDriven
{
    /// <summary>
    /// One field of a page built from a scenario file.
    /// </summary>
    public interface IWizardControl
    {
        event EventHandler ValidStateChanged;

        event EventHandler BusyStateChanged;

        bool IsValid { get; }

        bool IsBusy { get; }

        IWizardControlUI UI { get; }

        void CreateChildren();

        void Init(IPropertyDataDictionary allPropertyValues, IWizardContext context);

        void ReInit(IPropertyDataDictionary allPropertyValues, IWizardContext context);

        void PopulateCollectedValues(IPropertyDataDictionary gatheredData);

        StopProcessingResult StopProcessing();

        void PostAddToControls();
    }
}
