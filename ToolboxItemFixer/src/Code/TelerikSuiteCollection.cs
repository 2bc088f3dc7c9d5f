/*
 * Read-only list of suites that can also be indexed by SuiteCode. The int indexer hides the base
 * one and throws IndexOutOfRangeException for any index not below the number of SuiteCode values.
 * Negative indices reach the base indexer, which throws ArgumentOutOfRangeException.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ToolboxItemFixer.Code
{
    public class TelerikSuiteCollection : ReadOnlyCollection<TelerikSuite>
    {
        public TelerikSuiteCollection(IList<TelerikSuite> list)
            : base(list)
        { }

        new public TelerikSuite this[int index]
        {
            get
            {
                if (index >= Enum.GetValues(typeof(SuiteCode)).Length)
                {
                    throw new IndexOutOfRangeException("The index of the TelerikSuite must match one of the TelerikSuite enum values");
                }
                return base[index];
            }
        }

        public TelerikSuite this[SuiteCode index]
        {
            get
            {
                return this[(int)index];
            }
        }
}
}
