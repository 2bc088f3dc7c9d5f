using System.Collections.Generic;
using System.Xml;

namespace Telerik.VSX.Web.WebConfigMerger
{
    /// <summary>
    /// Merges an add or remove entry of a handlers or modules section. An entry replaces the
    /// target's entries for the same thing: those of the same RemoveNodeCheckerAttribute value
    /// (e.g. a module's name), and, for an add, the adds of an equal AddNodeCheckerAttribute value
    /// (e.g. its type). The product's own adds (GetDeletedAddNodeCheckerAttributeValues) that the
    /// template section no longer holds are removed too, so an entry turned off in the template
    /// goes.
    /// </summary>
    public abstract class HandlerModuleNodeMerger : NodeMerger
    {
        private const string AddNodeName = "add";

        protected abstract string RemoveNodeCheckerAttribute { get; }

        protected abstract string AddNodeCheckerAttribute { get; }

        public override XmlNode MergeTo(XmlNode targetParentNode)
        {
            List<XmlNode> replacedNodes = new List<XmlNode>();
            foreach (XmlNode targetChildNode in targetParentNode.ChildNodes)
            {
                if (targetChildNode.NodeType == XmlNodeType.Element && (this.CheckReplaces(targetChildNode) || this.CheckIsStale(targetChildNode)))
                {
                    replacedNodes.Add(targetChildNode);
                }
            }

            foreach (XmlNode replacedNode in replacedNodes)
            {
                targetParentNode.RemoveChild(replacedNode);
            }

            return base.MergeTo(targetParentNode);
        }

        /// <summary>
        /// The values of AddNodeCheckerAttribute whose target adds are the product's; this base
        /// has none.
        /// </summary>
        protected virtual IList<string> GetDeletedAddNodeCheckerAttributeValues()
        {
            return new List<string>();
        }

        protected virtual bool AddNodeValuesEqual(string sourceValue, string targetValue)
        {
            return sourceValue == targetValue;
        }

        private bool CheckReplaces(XmlNode targetChildNode)
        {
            string sourceRemoveValue = GetAttributeValue(this.SourceNode, this.RemoveNodeCheckerAttribute);
            if (sourceRemoveValue != null && sourceRemoveValue == GetAttributeValue(targetChildNode, this.RemoveNodeCheckerAttribute))
            {
                return true;
            }

            return this.SourceNode.Name == AddNodeName && targetChildNode.Name == AddNodeName && this.CheckAddValuesEqual(this.SourceNode, targetChildNode);
        }

        private bool CheckIsStale(XmlNode targetChildNode)
        {
            if (targetChildNode.Name != AddNodeName)
            {
                return false;
            }

            string targetValue = GetAttributeValue(targetChildNode, this.AddNodeCheckerAttribute);
            bool productEntry = false;
            foreach (string deletedValue in this.GetDeletedAddNodeCheckerAttributeValues())
            {
                productEntry |= targetValue != null && this.AddNodeValuesEqual(deletedValue, targetValue);
            }

            if (!productEntry)
            {
                return false;
            }

            foreach (XmlNode sourceSibling in this.SourceNode.ParentNode.ChildNodes)
            {
                if (sourceSibling.Name == AddNodeName && this.CheckAddValuesEqual(sourceSibling, targetChildNode))
                {
                    return false;
                }
            }

            return true;
        }

        private bool CheckAddValuesEqual(XmlNode sourceNode, XmlNode targetNode)
        {
            string sourceValue = GetAttributeValue(sourceNode, this.AddNodeCheckerAttribute);
            string targetValue = GetAttributeValue(targetNode, this.AddNodeCheckerAttribute);
            return sourceValue != null && targetValue != null && this.AddNodeValuesEqual(sourceValue, targetValue);
        }

        private static string GetAttributeValue(XmlNode node, string attributeName)
        {
            XmlAttribute attribute = node.Attributes == null ? null : node.Attributes[attributeName];
            return attribute == null ? null : attribute.Value;
        }
    }

    /// <summary>
    /// A handler entry; the product's handlers are known by their paths, which the merger
    /// definition gives.
    /// </summary>
    public abstract class HandlerNodeMerger : HandlerModuleNodeMerger
    {
        public const string PathAttributeName = "path";

        public IList<string> HandlerNames { get; set; }

        protected override string AddNodeCheckerAttribute
        {
            get { return PathAttributeName; }
        }

        protected override IList<string> GetDeletedAddNodeCheckerAttributeValues()
        {
            IList<string> deletedValues = base.GetDeletedAddNodeCheckerAttributeValues();
            foreach (string handlerName in this.HandlerNames)
            {
                deletedValues.Add(handlerName);
            }

            return deletedValues;
        }
    }

    /// <summary>
    /// An entry of system.web/httpHandlers (IIS classic mode), known by its path.
    /// </summary>
    public class ClassicHandlerNodeMerger : HandlerNodeMerger
    {
        protected override string RemoveNodeCheckerAttribute
        {
            get { return PathAttributeName; }
        }
    }

    /// <summary>
    /// An entry of system.webServer/handlers (IIS integrated mode), known by its name.
    /// </summary>
    public class IntegratedHandlerNodeMerger : HandlerNodeMerger
    {
        protected override string RemoveNodeCheckerAttribute
        {
            get { return "name"; }
        }
    }
}
