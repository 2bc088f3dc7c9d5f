/*
 * Before the base app-setting merge runs, removes three Telerik keys, the skin and the two CDN
 * settings, from the matching target element.
 */
namespace Telerik.Web.UI.VSX.Helpers.WebConfigMerger
{
    using System.Xml;
    using Telerik.VSX.Web.WebConfigMerger;
    
    internal class AppSettingNodeMerger : NodeMerger
    {
        public override XmlNode MergeTo(XmlNode targetParentNode)
        {
            // A null match means nothing is removed and only the base merge runs.
            var child = this.GetMatchingTargetChild(targetParentNode);
            if (child != null)
            {
                // The loop walks backwards, so removing a child does not shift the indexes of
                // children not yet visited.
                for (int i = child.ChildNodes.Count - 1; i >= 0; i--)
                {
                    var childNode = child.ChildNodes[i];
                    if (this.CheckDeletionAddNode(childNode))
                    {
                        child.RemoveChild(childNode);
                    }
                }
            }

            return base.MergeTo(targetParentNode);
        }

        private bool CheckDeletionAddNode(XmlNode node)
        {
            // Non-element nodes, such as comments, and elements without a key attribute are always
            // kept.
            if (!(node is XmlElement))
            {
                return false;
            }

            if (node.Attributes == null)
            {
                return false;
            }

            if (node.Attributes["key"] == null)
            {
                return false;
            }

            var attributeValue = node.Attributes["key"].Value;
            if (attributeValue == "Telerik.Skin")
            {
                return true;
            }

            if (attributeValue == "Telerik.ScriptManager.TelerikCdn")
            {
                return true;
            }

            if (attributeValue == "Telerik.StyleSheetManager.TelerikCdn")
            {
                return true;
            }

            return false;
        }
    }
}
