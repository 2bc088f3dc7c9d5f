/*
 * Wraps a ParameterDescriptor so that its name can be read and changed, and its display value
 * read, through plain properties.
 */
using System;

namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    internal class ParameterItem
    {
        ParameterDescriptor parameterDescriptor;

        public ParameterItem(string name, Type parameterType)
        {
            this.parameterDescriptor = new ParameterDescriptor(name, parameterType);
        }

        public ParameterDescriptor ParameterDescriptor
        {
            get { return parameterDescriptor; }
            // The descriptor can be replaced; Name and Value then act on the new one, and a null
            // descriptor makes them throw.
            set { parameterDescriptor = value; }
        }

        public string Name
        {
            get
            {
                return ParameterDescriptor.Name;
            }
            set
            {
                ParameterDescriptor.Name = value;
            }
        }

        public string Value
        {
            get
            {
                return ParameterDescriptor.GetDisplayValue();
            }
        }
    }
}
