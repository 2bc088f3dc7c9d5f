using System.Xml;
using Telerik.VSX.Web.WebConfigMerger;

namespace Telerik.Web.UI.VSX.Helpers.WebConfigMerger
{
    /// <summary>
    /// Makes sure that there is a node with <see cref="MergeXPath"/> under the target any node. If not, such a node is created as a child of the target node at the end of the target node's children.
    /// </summary>
    internal class TagPrefixAddNodeMerger : NodeMerger
    {
        /// <summary>
        /// The name of the assembly attribute whose can differ in name (meaning different version for example).
        /// </summary>
        private const string AssemblyAttributeName = "assembly";

        /// <summary>
        /// Merges the <see cref="NodeMerger.SourceNode"/> to the passed <paramref name="targetParentNode"/>.
        /// </summary>
        /// <param name="targetParentNode">The target parent node.</param>
        /// <returns></returns>
        public override XmlNode MergeTo(XmlNode targetParentNode)
        {
            // Finds an existing entry for the same assembly whatever its version, so a new one is
            // not added beside it.
            XmlNode matchingNode = this.GetMatchingTargetChild(targetParentNode);
            if (matchingNode != null)
            {
                // Only the assembly attribute is overwritten, with the source value; other
                // attributes on the existing node stay as they are.
                matchingNode.Attributes[AssemblyAttributeName].Value = this.SourceNode.Attributes[AssemblyAttributeName].Value;
                return matchingNode;
            }

            // When nothing matches, the base merger appends the source node.
            return base.MergeTo(targetParentNode);
        }

        /// <summary>
        /// This methods checks if the target child node matches the merge path and its assembly attribute refers to the Telerik.Web.UI assembly.
        /// </summary>
        /// <param name="targetChildNode">The target node.</param>
        /// <returns>
        /// True if the target node matches the merge path and refers to the Telerik.Web.UI assembly, whatever its version.
        /// </returns>
        protected override bool CheckNodeAttributesMatchSource(XmlNode targetChildNode)
        {
            // Nodes off the merge path never match, whatever their attributes hold.
            if (CheckNodeMatchesPath(targetChildNode, this.MergeXPath))
            {
                var attr = targetChildNode.Attributes[AssemblyAttributeName] as XmlAttribute;
                // Matches the bare name or a full name like "Telerik.Web.UI, Version=..."; the
                // comma check keeps names such as "Telerik.Web.UI.Skins" from matching.
                return attr != null && (attr.Value.StartsWith("Telerik.Web.UI" + ",") || attr.Value == "Telerik.Web.UI");
            }

            return false;
        }
    }
}
