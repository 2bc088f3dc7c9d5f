/*
 * Holds one lazily created, process-wide instance whose Suites property builds the list of suite
 * objects, each stored at the index equal to its SuiteCode value.
 */
using System;
using System.Collections.Generic;
using ToolboxItemFixer.Code.Suites;

namespace ToolboxItemFixer.Code
{
    public class SuiteDistributionProvider
    {
        private static SuiteDistributionProvider _instance;

        private SuiteDistributionProvider()
        { }

        public static SuiteDistributionProvider Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SuiteDistributionProvider();
                }

                return _instance;
            }
        }

        public TelerikSuiteCollection Suites
        {
            get
            {
                // Every read builds new suite objects, so their cached distribution tokens are not
                // shared between reads. The array has one slot per SuiteCode value, which works
                // only while those values run from zero without gaps. A value without an
                // assignment below leaves a null slot.
                var enumSize = Enum.GetValues(typeof(SuiteCode)).Length;
                IList<TelerikSuite> fillableList = new TelerikSuite[enumSize];

                // Be very careful with order
                fillableList[(int)SuiteCode.AjaxSuite] = new TelerikAjaxSuite();
                fillableList[(int)SuiteCode.WinFormsSuite] = new TelerikWinFormsSuite();
                fillableList[(int)SuiteCode.WPFSuite] = new TelerikWPFSuite();
                fillableList[(int)SuiteCode.SilverlightSuite] = new TelerikSilverlightSuite();

                return new TelerikSuiteCollection(fillableList);
            }
        }
    }
}
