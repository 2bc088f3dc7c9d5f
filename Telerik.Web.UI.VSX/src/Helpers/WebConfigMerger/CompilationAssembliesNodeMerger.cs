/*
 * Removes Telerik.Web.UI assembly entries from the target web.config's compilation assemblies node
 * before merging. When the target has a matching node, its children whose assembly attribute
 * starts with "telerik.web.ui," in any case become victims. Victims that also exist in the source
 * node are spared, and the rest are removed from the target. MergeTo then returns null when
 * sparing changed the victim count, and otherwise runs the base NodeMerger merge.
 */
namespace Telerik.Web.UI.VSX.Helpers.WebConfigMerger
{
    using System.Collections.Generic;
    using System.Xml;
    using Telerik.VSX.Web.WebConfigMerger;

    /// <summary>
    /// This node merger merges the compilation assemblies section.
    /// All the Telerik.Web.UI assemblies are deleted from the current web.config so it uses the assemblies from the bin folder.
    /// </summary>
    internal class CompilationAssembliesNodeMerger : NodeMerger
    {
        private const string ChildNodeCheckerAttribute = "assembly";

        public override XmlNode MergeTo(XmlNode targetParentNode)
        {
            XmlNode target = this.GetMatchingTargetChild(targetParentNode);
            if (target != null)
            {
                IList<XmlNode> victims = this.GetVictimTargetChildNodes(target);
                int childCount = victims.Count;

                this.FilterVictims(victims);
                this.DeleteVictims(victims);

                //if any victim got deleted it means there are changes and return null to indicate that
                if (childCount != victims.Count)
                {
                    return null;
                }              
            }

            return base.MergeTo(targetParentNode);
        }

        public void DeleteVictims(IList<XmlNode> victims)
        {
            foreach (XmlNode victim in victims)
            {
                // Each victim is a direct child of the target node, so its parent is that node.
                victim.ParentNode.RemoveChild(victim);
            }
        }

        private void FilterVictims(IList<XmlNode> victims)
        {
            // Walks backwards so that removing an entry does not shift the ones still to be
            // checked.
            for (int i = victims.Count - 1; i >= 0; i--)
            {
                XmlNode child = victims[i];
                if (this.GetMatchingSourceChild(child) != null)
                {
                    victims.Remove(child);
                }
            }
        }


        public IList<XmlNode> GetVictimTargetChildNodes(XmlNode targetNode)
        {
            List<XmlNode> victims = new List<XmlNode>();
            // The trailing comma makes the prefix match only the assembly itself: "Telerik.Web.UI,
            // Version=..." lowercases to a match, while "Telerik.Web.UI.Skins, ..." does not.
            string fileContentTag = "Telerik.Web.UI".ToLower() + ",";

            for (int i = targetNode.ChildNodes.Count - 1; i >= 0; i--)
            {
                XmlNode child = targetNode.ChildNodes[i];
                // Attributes is null for non-element children such as comments and whitespace, so
                // those are skipped.
                if (child.Attributes != null && child.Attributes[ChildNodeCheckerAttribute] != null && child.Attributes[ChildNodeCheckerAttribute].Value.ToLower().StartsWith(fileContentTag))
                {
                    victims.Add(child);
                }
            }

            return victims;
        }

        private XmlNode GetMatchingSourceChild(XmlNode targetChild)
        {
            foreach (XmlNode sourceChild in this.SourceNode.ChildNodes)
            {
                // A source child matches when its element name and assembly attribute agree with
                // the target child; the first such match is returned.
                if (sourceChild.Name == targetChild.Name && CheckNodesAttributeEqual(sourceChild, targetChild, ChildNodeCheckerAttribute, false))
                {

                    return sourceChild;
                }
            }

            return null;
        }
    }
}
