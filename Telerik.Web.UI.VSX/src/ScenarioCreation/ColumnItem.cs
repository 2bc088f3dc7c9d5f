using System;

namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    /// <summary>
    /// A column of a table, by name; its type comes from the kind of table.
    /// </summary>
    internal abstract class ColumnItem
    {
        private string name;

        public ColumnItem(string name)
        {
            this.name = name;
        }

        public string Name
        {
            get { return name; }
        }

        public Type ColumnType
        {
            get { return DetermineType(); }
        }

        protected abstract Type DetermineType();
    }
}
