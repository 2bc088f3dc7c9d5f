using System;
using System.Collections.Generic;
using Telerik.WizardFramework;
using Telerik.WizardFramework.Navigation;

namespace Telerik.VSX.WizardEngine.Helpers
{
    /// <summary>
    /// This class is used to filter data according to a list of arguments.
    /// It is used to filter the data, which is sent to wizard pages, condition checkers and actions. Each one of these receives 
    /// only a limited collections of arguments, which are parsed from the scenario via the framework and stored in the "argument" collection. 
    /// In order to comply with this interface, we have to filter our global data collection and move over only the values, which are
    /// needed, leaving others behind.
    /// In addition - some arguments might be required, i.e. preset by the scenario, in which case - when such an arg is missing, 
    /// its key is recorded, so that information about which data is missing can be reported.
    /// </summary>
    internal class DataFilterer
    {
        IPropertyDataDictionary allData;
        /// <summary>
        /// Created on first use and never cleared, so keys build up over every GetFilteredData call
        /// on the same instance and HasErrors reflects all of them.
        /// </summary>
        List<string> missingDataKeys;

        // INITIALIZATION

        public DataFilterer(IPropertyDataDictionary allData)
        {
            // Not checked for null here; GetFilteredData dereferences it.
            this.allData = allData;
        }

        // PUBLIC METHODS

        /// <summary>
        /// Specifies whether errors have been found during filtering
        /// </summary>
        public bool HasErrors
        {
            get
            {
                return this.MissingDataKeys.Count != 0;
            }
        }

        /// <summary>
        /// Returns a filtered data, according to a list of arguments. If some arguments are missing from the 
        /// all-data collection, they are added to missing arguments
        /// </summary>
        public IPropertyDataDictionary GetFilteredData(IList<IArgument> inputArguments)
        {
            IPropertyDataDictionary filteredData = new PropertyDataDictionary();

            foreach (IArgument arg in inputArguments)
            {
                // A missing key is recorded and skipped instead of thrown; the caller must check
                // HasErrors. A missing name listed twice is recorded twice.
                if (!this.allData.ContainsKey(arg.Name))
                {
                    MissingDataKeys.Add(arg.Name);
                    continue;
                }

                filteredData[arg.Name] = this.allData[arg.Name];
            }

            return filteredData;
        }


        /// <summary>
        /// Returns a string representation of all missing data keys. Used to make some pretty error messages, i.e.
        /// to print all missing data
        /// </summary>
        public string GetMissingDataKeysString(string separator)
        {
            // With keys "A" and "B" and a newline separator this gives "A", newline, "B"; with
            // nothing missing it gives an empty string.
            return string.Join(separator, this.MissingDataKeys.ToArray());
        }

        // PRIVATE CONTENT

        /// <summary>
        /// Lazy list initialization
        /// Keys of data, which is missing and which is expected by the scenario
        /// </summary>
        private List<string> MissingDataKeys
        {
            get
            {
                if (this.missingDataKeys == null)
                {
                    this.missingDataKeys = new List<string>();
                }

                return this.missingDataKeys;
            }
        }
    }
}
