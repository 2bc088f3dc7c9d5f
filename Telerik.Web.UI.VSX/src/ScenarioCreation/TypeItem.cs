using System;
using System.Web;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.Design;

namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    /// <summary>
    /// Type entry for lists. ToString supplies the display text.
    /// </summary>
    internal class TypeItem
    {
        public TypeItem(string typeName, bool filtered)
        {
            this.typeName = typeName;
            // When built from a name only, the display text is the name itself and Type is null.
            this.prettyTypeName = this.typeName;
            this.type = null;
            this.filtered = filtered;
        }

        public TypeItem(Type type, bool filtered)
        {
            // The display text here is the full name of the type.
            this.prettyTypeName = type.FullName;
            this.typeName = type.FullName;
            this.type = type;
            this.filtered = filtered;
        }

        /// <summary>
        /// Gets a value indication whether this type is filtered or not.
        /// </summary>
        /// <value><c>true</c> if this instance is filtered; otherwise, <c>false</c>.</value>
        public bool Filtered
        {
            get { return filtered; }
        }

        /// <summary>
        /// Gets the type.
        /// </summary>
        /// <value>The type.</value>
        public Type Type
        {
            get { return type; }
        }

        public string TypeName
        {
            get
            {
                return this.typeName;
            }
        }

        public override string ToString()
        {
            return this.prettyTypeName;
        }

        private readonly bool filtered;

        private string prettyTypeName;

        private readonly Type type;
        private string typeName;
    }
}
