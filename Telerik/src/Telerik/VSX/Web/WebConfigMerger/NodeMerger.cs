using System.Xml;

namespace Telerik.VSX.Web.WebConfigMerger
{
    /// <summary>
    /// Merges one node of a template web.config into the matching place of a target web.config.
    /// By default a target child of the same name whose attributes hold every attribute of the
    /// source node with the same value is the source node's match; a match takes the source's
    /// attribute values, and a source node without a match is added at the end of the target parent.
    /// The merger manager then merges the source node's children into the node MergeTo returns.
    /// </summary>
    public class NodeMerger
    {
        /// <summary>
        /// The node of the template being merged.
        /// </summary>
        public XmlNode SourceNode { get; set; }

        /// <summary>
        /// The XPath the merger is registered for with the merger manager.
        /// </summary>
        public string MergeXPath { get; set; }

        /// <summary>
        /// Merges the source node into the target parent.
        /// </summary>
        /// <returns>The target node the source's children are merged into, or null when they are
        /// not to be merged.</returns>
        public virtual XmlNode MergeTo(XmlNode targetParentNode)
        {
            XmlNode existingTargetChild = this.GetMatchingTargetChild(targetParentNode);
            if (existingTargetChild != null)
            {
                this.ModifyExistingTargetChildAttributes(existingTargetChild);
                return existingTargetChild;
            }

            // The children follow through the manager, each by its own merger; a node of text
            // only keeps its text.
            XmlDocument targetDocument = targetParentNode as XmlDocument ?? targetParentNode.OwnerDocument;
            XmlNode newTargetChild = targetDocument.ImportNode(this.SourceNode, !HasElementChildren(this.SourceNode));
            targetParentNode.AppendChild(newTargetChild);
            return newTargetChild;
        }

        /// <summary>
        /// The first child of the target parent that matches the source node, or null.
        /// </summary>
        protected XmlNode GetMatchingTargetChild(XmlNode targetParentNode)
        {
            foreach (XmlNode targetChildNode in targetParentNode.ChildNodes)
            {
                if (targetChildNode.NodeType == XmlNodeType.Element && this.CheckNodeMatchesSource(targetChildNode))
                {
                    return targetChildNode;
                }
            }

            return null;
        }

        protected virtual bool CheckNodeMatchesSource(XmlNode targetChildNode)
        {
            return targetChildNode.Name == this.SourceNode.Name && this.CheckNodeAttributesMatchSource(targetChildNode);
        }

        protected virtual bool CheckNodeAttributesMatchSource(XmlNode targetChildNode)
        {
            foreach (XmlAttribute sourceAttribute in this.SourceNode.Attributes)
            {
                if (!CheckNodesAttributeEqual(this.SourceNode, targetChildNode, sourceAttribute.Name, true))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The template's values replace the target's.
        /// </summary>
        protected virtual void ModifyExistingTargetChildAttributes(XmlNode existingTargetChild)
        {
            this.MergeNodeAttributes(existingTargetChild, true);
        }

        /// <summary>
        /// Gives the target node each attribute of the source node it lacks, and, when overwrite
        /// is set, the source's value of each it has.
        /// </summary>
        protected void MergeNodeAttributes(XmlNode targetNode, bool overwrite)
        {
            foreach (XmlAttribute sourceAttribute in this.SourceNode.Attributes)
            {
                XmlAttribute targetAttribute = targetNode.Attributes[sourceAttribute.Name];
                if (targetAttribute == null)
                {
                    targetNode.Attributes.Append((XmlAttribute)targetNode.OwnerDocument.ImportNode(sourceAttribute, true));
                }
                else if (overwrite)
                {
                    targetAttribute.Value = sourceAttribute.Value;
                }
            }
        }

        /// <summary>
        /// True when both nodes have the attribute with the same value, or neither has it.
        /// </summary>
        protected static bool CheckNodesAttributeEqual(XmlNode firstNode, XmlNode secondNode, string attributeName, bool caseSensitive)
        {
            XmlAttribute firstAttribute = firstNode.Attributes == null ? null : firstNode.Attributes[attributeName];
            XmlAttribute secondAttribute = secondNode.Attributes == null ? null : secondNode.Attributes[attributeName];
            if (firstAttribute == null || secondAttribute == null)
            {
                return firstAttribute == secondAttribute;
            }

            return string.Equals(firstAttribute.Value, secondAttribute.Value, caseSensitive ? System.StringComparison.Ordinal : System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// True when the XPath, run on the node's document, selects the node.
        /// </summary>
        protected static bool CheckNodeMatchesPath(XmlNode node, string xpath)
        {
            foreach (XmlNode selectedNode in node.OwnerDocument.SelectNodes(xpath))
            {
                if (selectedNode == node)
                {
                    return true;
                }
            }

            return false;
        }

        private static bool HasElementChildren(XmlNode node)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.NodeType == XmlNodeType.Element)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
