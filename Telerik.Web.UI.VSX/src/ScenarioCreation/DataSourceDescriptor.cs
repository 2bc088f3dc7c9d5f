/*
 * Builds the markup string of an ASP.NET data source control. Subclasses supply the tag name and
 * store attributes through SetAttribute. ToString writes the opening tag, each non-empty
 * attribute, the ID and runat="server", then whatever children the subclass renders, and then the
 * closing tag.
 */
using System.Collections.Generic;
using System.Text;
namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    internal abstract class DataSourceDescriptor
    {
        private const string RunatServer = "runat=\"server\"";
        private const string IDName = "ID";

        /// <summary>
        /// Keyed by attribute name; setting the same name again overwrites its earlier value.
        /// </summary>
        private Dictionary<string, string> attributes;
        private string id;

        public DataSourceDescriptor()
        {
            attributes = new Dictionary<string, string>();
        }

        public abstract string TagName
        {
            get;
        }

        /// <summary>
        /// An unset or empty id reads as "DataSource1", so the rendered tag always carries an ID.
        /// </summary>
        public string ID
        {
            get
            {
                if (string.IsNullOrEmpty(id))
                {
                    return "DataSource1";
                }
                return id;
            }
            set
            {
                id = value;
            }
        }

        /// <summary>
        /// With only DataFile "a.mdb" set, this gives &lt;asp:AccessDataSource DataFile="a.mdb"
        /// ID="DataSource1" runat="server" &gt;&lt;/asp:AccessDataSource&gt;; other attributes come
        /// out in the dictionary's enumeration order.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendFormat("<{0} ", TagName);
            foreach (KeyValuePair<string, string> attribute in attributes)
            {
                AddAttribute(stringBuilder, attribute.Key, attribute.Value);
            }
            AddAttribute(stringBuilder, IDName, ID);
            stringBuilder.AppendFormat("{0} >", RunatServer);
            RenderChildren(stringBuilder);
            stringBuilder.AppendFormat("</{0}>", TagName);
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Empty by default, so the base class writes no content between the opening and closing
        /// tags.
        /// </summary>
        protected virtual void RenderChildren(StringBuilder stringBuilder)
        {
        }

        /// <summary>
        /// Returns the empty string for a name that was never set.
        /// </summary>
        protected string GetAttribute(string name)
        {
            if (attributes.ContainsKey(name))
            {
                return attributes[name];
            }
            return string.Empty;
        }

        /// <summary>
        /// A null or empty name throws NullReferenceException.
        /// </summary>
        protected void SetAttribute(string name, string value)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new System.NullReferenceException();
            }
            attributes[name] = value;
        }

        /// <summary>
        /// Attributes with a null or empty value are skipped; in the value, only double quotes are
        /// escaped, as &amp;quot;.
        /// </summary>
        private void AddAttribute(StringBuilder stringBuilder, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                stringBuilder.AppendFormat("{0}=\"{1}\" ", name, value.Replace("\"", "&quot;"));
            }
        }
    }
}
