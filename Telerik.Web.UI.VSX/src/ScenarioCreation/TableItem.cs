/*
 * Base for a named table in scenario creation. Its column list is built once, on the first read of
 * Columns, by the subclass's FillColumns, and its ToString caches the result of GetTitle.
 */
using System.Collections.Generic;

namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    internal abstract class TableItem
    {
        private string title;
        private string name;
        private IList<ColumnItem> columns;

        public TableItem(string name)
        {
            this.name = name;
        }

        public string Name
        {
            get { return name; }
        }

        public IList<ColumnItem> Columns
        {
            get
            {
                if (columns == null)
                {
                    columns = new List<ColumnItem>();
                    FillColumns(columns);
                }

                return columns;
            }
        }

        protected abstract void FillColumns(IList<ColumnItem> columns);

        public override string ToString()
        {
            // A null result from GetTitle is not cached, so GetTitle runs again on the next call.
            if (title == null)
            {
                title = GetTitle();
            }

            return title;
        }

        protected abstract string GetTitle();
    }
}
