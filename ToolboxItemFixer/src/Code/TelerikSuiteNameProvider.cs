/*
 * Holds one lazily created, process-wide instance that provides suite display names. The names are
 * indexed by SuiteCode value in the same order as SuiteDistributionProvider.Suites, so the name at
 * an index labels the suite at that index.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace ToolboxItemFixer.Code
{
    public class TelerikSuiteNameProvider
    {
        private static TelerikSuiteNameProvider _instance;
        private ReadOnlyCollection<string> _suites;

        private TelerikSuiteNameProvider()
        { }

        public static TelerikSuiteNameProvider Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new TelerikSuiteNameProvider();
                }

                return _instance;
            }
        }

        public ReadOnlyCollection<string> Suites
        {
            get
            {
                // Unlike SuiteDistributionProvider.Suites, this list is built once and reused by
                // later reads.
                if (_suites == null)
                {
                    _suites = GetSuites();
                }

                return _suites;
            }
        }

        private ReadOnlyCollection<string> GetSuites()
        {
            // Slots follow the SuiteCode values. A value with no name here leaves a null entry,
            // and a value not below the count makes its assignment throw.
            var enumSize = Enum.GetValues(typeof(SuiteCode)).Length;
            IList<string> fillableList = new string[enumSize];

            // Be very careful with order
            fillableList[(int)SuiteCode.AjaxSuite] = "RadControls for ASP.NET AJAX";
            fillableList[(int)SuiteCode.WinFormsSuite] = "RadControls for WinForms";
            fillableList[(int)SuiteCode.WPFSuite] = "RadControls for WPF";
            fillableList[(int)SuiteCode.SilverlightSuite] = "RadControls for Silverlight";

            return new ReadOnlyCollection<string>(fillableList);
        }
    }
}
