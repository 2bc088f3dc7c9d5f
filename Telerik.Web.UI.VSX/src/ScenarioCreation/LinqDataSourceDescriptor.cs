/*
 * Describes an asp:LinqDataSource element as attribute values plus an optional WhereParameters
 * child block. Each string property reads and writes the attribute of the same name through the
 * base GetAttribute and SetAttribute, so every value stays text. Where parameters gather in a
 * lazily created list, and RenderChildren writes them as nested markup into the caller's
 * StringBuilder.
 */
using System.Collections.Generic;
using System.Text;

namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    class LinqDataSourceDescriptor : DataSourceDescriptor
    {
        public override string TagName
        {
            get { return "asp:LinqDataSource"; }
        }

        public string ContextTypeName
        {
            get { return this.GetAttribute("ContextTypeName"); }
            set { this.SetAttribute("ContextTypeName", value); }
        }

        public string OrderBy
        {
            get { return this.GetAttribute("OrderBy"); }
            set { this.SetAttribute("OrderBy", value); }
        }

        public string Select
        {
            get { return this.GetAttribute("Select"); }
            set { this.SetAttribute("Select", value); }
        }

        public string TableName
        {
            get { return this.GetAttribute("TableName"); }
            set { this.SetAttribute("TableName", value); }
        }

        public string Where
        {
            get { return this.GetAttribute("Where"); }
            set { this.SetAttribute("Where", value); }
        }

        public string GroupBy
        {
            get { return this.GetAttribute("GroupBy"); }
            set { this.SetAttribute("GroupBy", value); }
        }

        public string OrderGroupsBy
        {
            get { return this.GetAttribute("OrderGroupsBy"); }
            set { this.SetAttribute("OrderGroupsBy", value); }
        }

        /// <summary>
        /// EnableDelete, EnableInsert and EnableUpdate are strings, not booleans, so the caller
        /// supplies the exact attribute text, such as "true".
        /// </summary>
        public string EnableDelete
        {
            get { return this.GetAttribute("EnableDelete"); }
            set { this.SetAttribute("EnableDelete", value); }
        }

        public string EnableInsert
        {
            get { return this.GetAttribute("EnableInsert"); }
            set { this.SetAttribute("EnableInsert", value); }
        }

        public string EnableUpdate
        {
            get { return this.GetAttribute("EnableUpdate"); }
            set { this.SetAttribute("EnableUpdate", value); }
        }

        /// <summary>
        /// Stays null until WhereParameters is first read, so callers can Add to the getter's
        /// result without a null check.
        /// </summary>
        private List<ParameterDescriptor> whereParameters;
        public List<ParameterDescriptor> WhereParameters
        {
            get
            {
                if (this.whereParameters == null)
                {
                    this.whereParameters = new List<ParameterDescriptor>();
                }
                return this.whereParameters;
            }
        }

        /// <summary>
        /// Only the where parameters are written as children here.
        /// </summary>
        protected override void RenderChildren(StringBuilder stringBuilder)
        {
            this.AddParameters("WhereParameters", this.WhereParameters, stringBuilder);
        }

        /// <summary>
        /// An empty list writes nothing, so no empty wrapper tag appears. With two descriptors the
        /// output is &lt;WhereParameters&gt;, then both descriptors' text, then
        /// &lt;/WhereParameters&gt;. The list must not be null, because Count is read directly.
        /// </summary>
        private void AddParameters(string parametersName, List<ParameterDescriptor> parameterDescriptors, StringBuilder stringBuilder)
        {
            if (parameterDescriptors.Count != 0)
            {
                stringBuilder.AppendFormat("<{0}>", parametersName);
                foreach (ParameterDescriptor descriptor in parameterDescriptors)
                {
                    // Each descriptor's markup comes from its ToString, with no separator between
                    // descriptors.
                    stringBuilder.AppendFormat("{0}", descriptor.ToString());
                }
                stringBuilder.AppendFormat("</{0}>", parametersName);
            }
        }
    }
}
