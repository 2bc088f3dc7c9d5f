/*
 * Describes an asp:ObjectDataSource tag. The type name, the method names and the data object type
 * are kept as base-class attributes, while four parameter lists live in separate fields and are
 * written as child elements. Each list is created the first time it is read, so callers add
 * parameters straight to the list they get back. When the base ToString reaches its children step,
 * RenderChildren writes each non-empty list as a wrapper element holding the ToString output of
 * every ParameterDescriptor, in the order select, update, delete, insert.
 */
using System.Collections.Generic;
using System.Text;
namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    internal class ObjectDataSourceDescriptor : DataSourceDescriptor
    {
        public override string TagName
        {
            get
            {
                return "asp:ObjectDataSource";
            }
        }
        /// <summary>
        /// Like the other attribute properties below, this reads back an empty string until it is
        /// set, and an empty value is left out of the rendered tag.
        /// </summary>
        public string TypeName
        {
            get
            {
                return GetAttribute("TypeName");
            }
            set
            {
                SetAttribute("TypeName", value);
            }
        }
        public string SelectMethod
        {
            get
            {
                return GetAttribute("SelectMethod");
            }
            set
            {
                SetAttribute("SelectMethod", value);
            }
        }
        public string DeleteMethod
        {
            get
            {
                return GetAttribute("DeleteMethod");
            }
            set
            {
                SetAttribute("DeleteMethod", value);
            }
        }
        public string InsertMethod
        {
            get
            {
                return GetAttribute("InsertMethod");
            }
            set
            {
                SetAttribute("InsertMethod", value);
            }
        }
        public string UpdateMethod
        {
            get
            {
                return GetAttribute("UpdateMethod");
            }
            set
            {
                SetAttribute("UpdateMethod", value);
            }
        }
        /// <summary>
        /// Stored and rendered the same way as the method names, through the base attribute
        /// dictionary.
        /// </summary>
        public string DataObjectTypeName
        {
            get
            {
                return GetAttribute("DataObjectTypeName");
            }
            set
            {
                SetAttribute("DataObjectTypeName", value);
            }
        }

        /// <summary>
        /// These stay null until the matching property is first read; the properties create them,
        /// so code in this class reads the lists through the properties and never through the
        /// fields.
        /// </summary>
        private List<ParameterDescriptor> selectParameters;
        private List<ParameterDescriptor> updateParameters;
        private List<ParameterDescriptor> deleteParameters;
        private List<ParameterDescriptor> insertParameters;

        /// <summary>
        /// The same list instance is returned on every call once it exists, so parameters added to
        /// it are kept and appear in the next ToString.
        /// </summary>
        public List<ParameterDescriptor> SelectParameters
        {
            get
            {
                if (selectParameters == null)
                {
                    selectParameters = new List<ParameterDescriptor>();
                }
                return selectParameters;
            }
        }
        public List<ParameterDescriptor> UpdateParameters
        {
            get
            {
                if (updateParameters == null)
                {
                    updateParameters = new List<ParameterDescriptor>();
                }
                return updateParameters;
            }
        }
        public List<ParameterDescriptor> InsertParameters
        {
            get
            {
                if (insertParameters == null)
                {
                    insertParameters = new List<ParameterDescriptor>();
                }
                return insertParameters;
            }
        }
        public List<ParameterDescriptor> DeleteParameters
        {
            get
            {
                if (deleteParameters == null)
                {
                    deleteParameters = new List<ParameterDescriptor>();
                }
                return deleteParameters;
            }
        }

        /// <summary>
        /// Reading the properties here creates any list that is still missing; AddParameters writes
        /// nothing for an empty list, so an unused list adds no markup. The wrapper order is fixed
        /// and does not depend on when parameters were added.
        /// </summary>
        protected override void RenderChildren(StringBuilder stringBuilder)
        {
            AddParameters("SelectParameters", SelectParameters, stringBuilder);
            AddParameters("UpdateParameters", UpdateParameters, stringBuilder);
            AddParameters("DeleteParameters", DeleteParameters, stringBuilder);
            AddParameters("InsertParameters", InsertParameters, stringBuilder);
        }

        /// <summary>
        /// For example, two select parameters give "&lt;SelectParameters&gt;" followed by each
        /// parameter's ToString text and then "&lt;/SelectParameters&gt;"; a list with no entries
        /// writes nothing, not even the wrapper.
        /// </summary>
        private void AddParameters(string parametersName, List<ParameterDescriptor> parameterDescriptors, StringBuilder stringBuilder)
        {
            if (parameterDescriptors.Count != 0)
            {
                stringBuilder.AppendFormat("<{0}>", parametersName);
                foreach (ParameterDescriptor parameterDescriptor in parameterDescriptors)
                {
                    // Each parameter's markup comes entirely from its own ToString and is appended
                    // without escaping or separators.
                    stringBuilder.AppendFormat("{0}", parameterDescriptor.ToString());
                }
                stringBuilder.AppendFormat("</{0}>", parametersName);
            }
        }
    }
}
