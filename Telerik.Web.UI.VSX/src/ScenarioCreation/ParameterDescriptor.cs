using System;
using System.Linq;
using System.Text;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    /// <summary>
    /// Describes one ASP.NET data-source parameter chosen in the scenario wizard and renders it as
    /// markup such as &lt;asp:QueryStringParameter ... /&gt;.
    /// </summary>
    internal class ParameterDescriptor
    {
        /// <summary>
        /// The CLR type is kept only to emit the Type attribute, as its TypeCode name.
        /// </summary>
        public ParameterDescriptor(string name, Type parameterType)
        {
            this.parameterType = parameterType;
            this.name = name;
        }

        public string DefaultValue { get; set; }
        public string CustomProperty { get; set; }
        private ParameterType type;
        private Type parameterType;
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public ParameterType Type
        {
            get { return type; }
            set
            {
                // Changing the kind clears both values, because a value typed for one kind, such
                // as a cookie name, means nothing for another kind. Setting the same kind again
                // keeps them.
                if (type != value)
                {
                    type = value;
                    this.DefaultValue = string.Empty;
                    this.CustomProperty = string.Empty;
                }
            }
        }

        /// <summary>
        /// Attributes that are null or empty are omitted. Static parameters have no custom property
        /// name, so they never get that attribute.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            result.AppendFormat("<{0} ", GetTagName());
            AddAttribute(result, "DefaultValue", DefaultValue);
            AddAttribute(result, "Name", Name);
            AddAttribute(result, GetCustomPropertyName(), CustomProperty);
            AddAttribute(result, "Type", GetParameterTypeName());
            result.Append(" />");

            return result.ToString();
        }

        /// <summary>
        /// Gives the TypeCode name, e.g. typeof(int) yields "Int32", which matches the names the
        /// Type attribute of asp parameters accepts.
        /// </summary>
        public string GetParameterTypeName()
        {
            var parameterType = System.Type.GetTypeCode(this.parameterType);
            return parameterType.ToString();
        }

        /// <summary>
        /// Label text for the UI, which differs from the markup attribute name only for Form
        /// ("Specify FormField" against "FormField").
        /// </summary>
        public string GetCustomPropertyLabelText()
        {
            switch (this.Type)
            {
                case ParameterType.Cookie:
                    return "CookieName";
                case ParameterType.Form:
                    return "Specify FormField";
                case ParameterType.Profile:
                    return "PropertyName";
                case ParameterType.QueryString:
                    return "QueryStringField";
                case ParameterType.Session:
                    return "SessionField";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Text shown in the parameter grid. When the kind-specific field is unset, this returns a
        /// prompt instead of an expression, e.g. "Specify CookieName".
        /// </summary>
        public string GetDisplayValue()
        {
            if (this.Type == ParameterType.Static)
            {
                if (string.IsNullOrEmpty(this.DefaultValue))
                {
                    return string.Empty;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(this.CustomProperty))
                {
                    return string.Format("Specify {0}", GetCustomPropertyLabelText());
                }
            }

            // Shows the runtime source in VB-style indexer syntax, e.g. QueryString "id" gives
            // Request.QueryString("id").
            switch (this.Type)
            {
                case ParameterType.Cookie:
                    return string.Format("Request.Cookies(\"{0}\").Value", this.CustomProperty);
                case ParameterType.Form:
                    return string.Format("Request.Form(\"{0}\")", this.CustomProperty);
                case ParameterType.Profile:
                    return string.Format("Profile(\"{0}\")", this.CustomProperty);
                case ParameterType.QueryString:
                    return string.Format("Request.QueryString(\"{0}\")", this.CustomProperty);
                case ParameterType.Session:
                    return string.Format("Session(\"{0}\")", this.CustomProperty);
                default:
                    return string.Format("{0}", this.DefaultValue);
            }
        }

        private string GetTagName()
        {
            switch (this.Type)
            {
                case ParameterType.Cookie:
                    return "asp:CookieParameter";
                case ParameterType.Form:
                    return "asp:FormParameter";
                case ParameterType.Profile:
                    return "asp:ProfileParameter";
                case ParameterType.QueryString:
                    return "asp:QueryStringParameter";
                case ParameterType.Session:
                    return "asp:SessionParameter";
                default:
                    return "asp:Parameter";
            }
        }

        private string GetCustomPropertyName()
        {
            switch (this.Type)
            {
                case ParameterType.Cookie:
                    return "CookieName";
                case ParameterType.Form:
                    return "FormField";
                case ParameterType.Profile:
                    return "PropertyName";
                case ParameterType.QueryString:
                    return "QueryStringField";
                case ParameterType.Session:
                    return "SessionField";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Quotes inside the value become &amp;quot; so the attribute stays well formed. Each
        /// attribute leaves a trailing space, which is why the tag ends with " /&gt;".
        /// </summary>
        private void AddAttribute(StringBuilder stringBuilder, string name, string value)
        {
            if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(name))
            {
                stringBuilder.AppendFormat("{0}=\"{1}\" ", name, value.Replace("\"", "&quot;"));
            }
        }
    }
}
